/*
 * Holds a single flag, onFire, which setFire turns on.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public bool onFire;

	public void setFire()
	{
		onFire = true;
	}
}
