/*
 * Shared game state, reached through the singleton: the player, bullet statistics, the chosen
 * weapon and the parent for thrown findings. Start picks the hoe, changeWeapons swaps weapons and
 * refreshes the UI icon, and Play sounds a clip from Resources/Sounds.
 */
using Cyvilin.General;
using UnityEngine;

public class GameController : Singleton<GameController>
{
	public PlayerController player;
	public Statistics statistics = new Statistics();
	public Weapon chosenWeapon;
	public bool firepotato;
	public Transform findingsT;

	private Weapon hoe = new Hoe();
	private Weapon potato = new Potato();

	void Start ()
	{
		chosenWeapon = hoe;
	}

	// The potato only from the hoe with bullets left, else the hoe.
	public void changeWeapons()
	{
		if ( chosenWeapon == hoe && statistics.collectedBullets > 0 ) {
			chosenWeapon = potato;
		} else {
			chosenWeapon = hoe;
		}
		Singleton<UI>.instance.potatoImage.sprite = chosenWeapon.getSprite();
	}

	public void Play(string name)
	{
		// The clip is loaded again on every call, with no caching.
		GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>("Sounds/" + name));
	}
}
