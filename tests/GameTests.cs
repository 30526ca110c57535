/*
 * Drives the game through Engine.Step and checks turning, the hoe strike, weapon switching, thrown
 * and burning potatoes, damage and the HUD. xUnit builds a new instance per test, so the field
 * initializer gives each test a fresh scene, and frames(n, keys) holds the same keys for n frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so one test at a time: the stand-in's scene is static.
public class GameTests
{
	GameController game = Program.Scene(false);
	StringWriter output = new();

	static void frames(int n, params string[] keys)
	{
		for ( int i = 0; i < n; i++ ) {
			Engine.Step(keys);
		}
	}

	[Fact]
	public void TurnsAndWalksUpWinning()
	{
		// Half a circle: 7 units and 200 degrees a second.
		frames(45, "left", "up", "down");
		// 45 frames of 0.02 s is 0.9 s, so 180 degrees, and a circle at 7 units and 3.49 radians a
		// second has diameter 2 × 7 / 3.49 ≈ 4.01.
		Assert.Equal(-4.01f, game.player.transform.position.x, 2);
		frames(1);
		Assert.Equal("Idle", game.player.legAnimator.played);
	}

	[Fact]
	public void HoeStrikeDigsAboutOneInThree()
	{
		frames(5, "LeftControl");
		Assert.True(game.player.killCollider.gameObject.activeSelf);
		frames(1);
		Assert.False(game.player.killCollider.gameObject.activeSelf);
		// 119 strikes, each one pressed frame then five released ones so every press is new; a
		// third of 119 is about 40, inside 20 to 60.
		for ( int i = 1; i < 120; i++ ) {
			frames(1, "LeftControl");
			frames(5);
		}
		Assert.InRange(game.statistics.collectedBullets, 20, 60);
	}

	[Fact]
	public void PotatoIsChosenAndThrownOnlyWithBullets()
	{
		// A z frame with no bullets keeps the hoe, and the empty frames between z presses make
		// each one a new key-down.
		frames(1, "z");
		game.statistics.collectedBullets = 1;
		frames(1);
		frames(1, "z");
		Assert.IsType<Potato>(game.chosenWeapon);
		frames(1);
		frames(1, "z");
		Assert.IsType<Hoe>(game.chosenWeapon);
		frames(1);
		frames(1, "z");
		// The bullet is removed after the potato is chosen, so the strike must throw nothing and
		// fall back to the hoe.
		game.statistics.collectedBullets = 0;
		frames(1, "LeftControl");
		Assert.Empty(game.findingsT.children);
		Assert.IsType<Hoe>(game.chosenWeapon);
	}

	[Fact]
	public void ThrownPotatoFliesAlongTheFacing()
	{
		Console.SetOut(output);
		game.statistics.collectedBullets = 1;
		frames(1, "z");
		frames(51, "LeftControl");
		Assert.Contains("Sound: rzut", output.ToString());
		Assert.Equal(0, game.statistics.collectedBullets);
		Transform potato = game.findingsT.children[0];
		Assert.Equal(10.5f, potato.position.y, 3);
		Assert.False(potato.GetComponent<Bullet>().onFire);
	}

	[Fact]
	public void BurningPotatoCarriesItsFire()
	{
		game = Program.Scene(true);
		game.statistics.collectedBullets = 1;
		frames(1, "z");
		frames(11, "LeftControl");
		Transform potato = game.findingsT.children[0];
		Assert.True(potato.GetComponent<Bullet>().onFire);
		Assert.Equal(2.5f, potato.Find("fire").position.y, 3);
	}

	[Fact]
	public void HitsTakeTenHpAndTheTenthKills()
	{
		Console.SetOut(output);
		frames(1);
		game.player.takeHit();
		frames(1);
		Assert.Equal("HP: 90", UI.instance.hpValue.text);
		for ( int i = 0; i < 9; i++ ) {
			// Ten hits in all; the test expects 10 HP each from 100, with the tenth logging the
			// death message.
			game.player.takeHit();
		}
		Assert.Contains("UMARLES!", output.ToString());
	}

	[Fact]
	public void HudHidesCountAndShowsWeaponIcon()
	{
		game.statistics.collectedBullets = 3;
		frames(1, "z");
		Assert.Equal("X3", UI.instance.value.text);
		Assert.False(UI.instance.value.enabled);
		Assert.NotNull(UI.instance.potatoImage.sprite);
	}
}
