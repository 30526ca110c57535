/*
 * Using the hoe looks up the current GameController and asks its player to swing.
 */
using Cyvilin.General;

public class Hoe : Weapon
{
	public override void use()
	{
		Singleton<GameController>.instance.player.hitHoe();
	}
}
