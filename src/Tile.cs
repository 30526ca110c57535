using UnityEngine;

/// <summary>
/// Plain data class, not a component; the constructor sets nothing.
/// </summary>
public class Tile
{
	public int type;				// Typ terenu
	private bool ziemnioki;		// Czy nie ma ziemniaków teraz?		

	public Tile()
	{
	}
}
