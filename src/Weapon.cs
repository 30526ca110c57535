using Cyvilin.General;
using UnityEngine;

/// <summary>
/// Not a MonoBehaviour, so Unity never calls Start or Update here.
/// </summary>
public class Weapon 
{
	public Sprite icon;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public virtual Sprite getSprite()
	{
		return icon;
	}
	
	public virtual void use()
	{
	}
}
