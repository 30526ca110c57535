using Cyvilin.General;
using UnityEngine;
using UnityEngine.UI;

public class UI : Singleton<UI>
{
	public Text value;
	public Image potatoImage;
	public Text hpValue;

	// Use this for initialization
	void Start ()
	{
		value  = transform.Find("Panel/Text").GetComponent<Text>();
		potatoImage = transform.Find("Panel/Image").GetComponent<Image>();
		hpValue = transform.FindChild("HpValue").GetComponent<Text>();
		
		// Hidden, so the count text below is refreshed but not shown.
		value.enabled = false;		// Na potrzeby demo wyłącznie
	}
	
	// Update is called once per frame
	void FixedUpdate()
	{
		// Refreshed each physics step rather than each frame.
		value.text = "X"+Singleton<GameController>.instance.statistics.collectedBullets.ToString();
		
		/* Na potrzeby DEMO */
		if ( Singleton<GameController>.instance.statistics.collectedBullets == 0 ) {
			// Called on every fixed step while the count stays zero, not once.
			Singleton<GameController>.instance.changeWeapons();	
		}
		
		hpValue.text = "HP: "+Singleton<GameController>.instance.player.HP;
	}
}
