// The start: builds the scene, then runs a frame a line of input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	public static GameController Scene(bool firepotato)
	{
		// Empties the static scene, routines and held keys, so each call, one per test, starts
		// from nothing.
		Engine.Clear();
		Movable finding = new GameObject("Finding").AddComponent<Movable>();
		// Spawn looks prefabs up by exact name in this array, so only "Finding" and "fire" can be
		// spawned, and both templates stay in the scene themselves.
		new GameObject("Prefabs").AddComponent<PrefabsDatabase>().prefabs = new[] { finding.gameObject, new GameObject("fire") };

		PlayerController player = new GameObject("Player").AddComponent<PlayerController>();
		Transform body = child(player, "Body").transform;
		child(body, "Legs").AddComponent<Animator>();
		child(body, "Korpus").AddComponent<Animator>();
		child(body, "shotSpawn").transform.localPosition = new Vector3(0, 0.5f, 0);
		player.killCollider = child(player, "KillCollider").transform;
		player.killCollider.gameObject.SetActive(false);
		player.dym = child(player, "dym").AddComponent<ParticleSystem>();
		player.blood = child(player, "blood").AddComponent<ParticleSystem>();

		Transform ui = new GameObject("UI").AddComponent<UI>().transform;
		Transform panel = child(ui, "Panel").transform;
		child(panel, "Text").AddComponent<Text>();
		child(panel, "Image").AddComponent<Image>();
		child(ui, "HpValue").AddComponent<Text>();

		GameController game = new GameObject("GameController").AddComponent<GameController>();
		game.gameObject.AddComponent<AudioSource>();
		game.player = player;
		game.firepotato = firepotato;
		game.findingsT = new GameObject("Findings").transform;
		return game;
	}

	/// <summary>
	/// SetParent keeps world position, so while everything sits at the origin the child's local
	/// position stays zero.
	/// </summary>
	static GameObject child(Component parent, string name)
	{
		GameObject g = new(name);
		g.transform.SetParent(parent.transform);
		return g;
	}

	public static void Main(string[] args)
	{
		// Passing "fire" as any argument turns firepotato on.
		GameController game = Scene(args.Contains("fire"));
		// A keyless first frame runs every Start, so the hoe is chosen before any input.
		Engine.Step();
		string line;
		while ( (line = Console.ReadLine()) != null ) {
			// Each input line is one frame, and its space-separated words are the held keys, so
			// "left up" holds both.
			string[] keys = line.Split(' ');
			if ( keys.Contains("hit") ) {
				// "hit" deals damage before the frame runs, and it is also passed on as a held
				// key.
				game.player.takeHit();
			}
			Engine.Step(keys);
			Console.WriteLine($"player {game.player.transform.position} {game.chosenWeapon} {UI.instance.value.text} {UI.instance.hpValue.text} potato {game.findingsT.children.FirstOrDefault()?.position}");
		}
	}
}
