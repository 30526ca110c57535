/*
 * Moves its object each frame by direction times speed times frame time, so (0, 1) at speed 10
 * gives 0.2 per 0.02 s frame.
 */
using UnityEngine;

public class Movable : MonoBehaviour
{
	public Vector2 direction;
	public float speed;

	void Update ()
	{
		transform.Translate(direction.x * Time.deltaTime*speed, direction.y * Time.deltaTime*speed, 0);
	}
}
