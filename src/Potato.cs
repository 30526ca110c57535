using UnityEngine;
using Cyvilin.General;


public class Potato : Weapon
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public override Sprite getSprite() 
	{
		icon = Resources.Load<Sprite>("Objects/ziemniak");
		return icon;
	}
	
	/// <summary>
	/// Throws only while at least one bullet remains; firepotato decides whether it burns.
	/// </summary>
	public override void use()
	{
		if ( Singleton<GameController>.instance.statistics.collectedBullets > 0 ) {
			Singleton<GameController>.instance.player.fire(Singleton<GameController>.instance.firepotato);
		}		
	}
}
