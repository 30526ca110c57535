/*
 * Steers and moves the player from the arrow keys each frame, rotating only the Body child, and
 * forwards Left Ctrl to GameController's chosen weapon and Z to changeWeapons. The direction
 * vector computed in Update is shared state: fire launches projectiles along the last frame's
 * direction. hitHoe arms killCollider for 0.1 s through the attack coroutine, and each dig can add
 * a bullet that fire later spends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cyvilin.General;

public class PlayerController : MonoBehaviour
{	
	public int HP;

	public Transform body;
	public Transform shotSpawn;

	private Vector2 dir;

	public Transform killCollider;

	public ParticleSystem dym;
	public ParticleSystem blood;
	public ParticleSystem hit;

	private float speed = 7;
	private float rotateSpeed = 200f;
	/// <summary>
	/// Heading in degrees, where 90 points along +y; left raises it and right lowers it at 200
	/// degrees per second.
	/// </summary>
	private float angle = 90f;
	public bool up;
	public bool down;

	public Animator legAnimator;


// Use this for initialization
	void Start ()
	{
		HP = 100;
		
		body = transform.FindChild("Body");
		legAnimator = body.transform.FindChild("Legs").GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if ( Input.GetKey("up") ) {
			up = true;
		} else {
			up = false;
		}
		
		if ( Input.GetKey("down") ) {
			down = true;
		} else {
			down = false;
		}
		
		
		if ( Input.GetKey("left") ) {
			angle += rotateSpeed * Time.deltaTime;
		}
		
		if ( Input.GetKey("right") )
			angle -= rotateSpeed * Time.deltaTime;

		// Subtracting 90 makes the body rotation zero when facing +y.
		body.transform.rotation = Quaternion.Euler(0,0,angle-90);
		// For example, angle 90 gives (0, 1) and angle 180 gives (-1, 0).
		dir = Vector2FromAngle(angle);
		
		
		// When both keys are held, up wins.
		if ( up ) {
			transform.Translate(dir.x * Time.deltaTime*speed, dir.y * Time.deltaTime*speed, 0);	
			legAnimator.Play("legsMoving");
		} else if ( down ) {
			legAnimator.Play("legsMoving");
			transform.Translate(-dir.x * Time.deltaTime*speed, -dir.y* Time.deltaTime*speed, 0);
		} else {
			legAnimator.Play("Idle");
		}
		
		if ( Input.GetKeyDown(KeyCode.LeftControl) ) {
			Singleton<GameController>.instance.chosenWeapon.use(); 
		}
		
		if ( Input.GetKeyDown("z") ) {
			Singleton<GameController>.instance.changeWeapons();
		}
			
			
	}
	
	public Vector2 Vector2FromAngle(float a)
	{
		a *= Mathf.Deg2Rad; 
		return new Vector2(Mathf.Cos(a), Mathf.Sin(a));
	}
	
	public void takeHit()
	{
		blood.Play();
		// Starting from 100, ten hits bring HP to 0.
		HP -= 10;
		if ( HP <= 0 ) {
			Debug.Log("UMARLES!");
		}
	}
	
	void OnCollisionEnter2D(Collision2D col)
	{
		Debug.Log("PLAYER OnCollisionEnter "+gameObject.name+" COLLIDE WITH: "+col.gameObject.name);	
	}
	
	public void hitHoe()
	{
		body.transform.FindChild("Korpus").GetComponent<Animator>().Play("dig");
		killCollider.gameObject.SetActive(true);
		StartCoroutine(attack());
		
		Debug.Log("Uderzam motyką");	
	}
	
	IEnumerator attack()
	{
		// killCollider stays active for this 0.1 s window only.
		yield return new WaitForSeconds(0.1f);
		killCollider.gameObject.SetActive(false);

		dym.Play();
		
		// Random.value lies in [0, 1], so roughly one dig in three yields a bullet.
		if ( Random.value > 0.66f ) {
			Singleton<GameController>.instance.statistics.collectedBullets += 1;
		}
		
		Debug.Log("DEACTIVATE");		
	}
	
	internal void fire(bool flame)
	{
		Singleton<GameController>.instance.Play("rzut");
		body.transform.FindChild("Korpus").GetComponent<Animator>().Play("fire");
		// Potato.use calls this only when collectedBullets is above zero.
		Singleton<GameController>.instance.statistics.collectedBullets -= 1;
		
		GameObject find = Singleton<PrefabsDatabase>.instance.Spawn("Finding");
		Bullet bullet = find.AddComponent<Bullet>();
		find.GetComponent<Movable>().direction = dir;
		find.GetComponent<Movable>().speed = 10.0f;

		// Looked up under body when not set in the Inspector.
		if ( shotSpawn == null ) {
			shotSpawn = body.transform.Find("shotSpawn");
		}
		
		find.transform.position = shotSpawn.position;
		find.transform.SetParent(Singleton<GameController>.instance.findingsT);

		if ( flame ) {
			/* Odpalamy ogień i dajemy ogień naszemu pociskowi */
			GameObject fire = Singleton<PrefabsDatabase>.instance.Spawn("fire");
			// At zero local position, the flame follows the projectile.
			fire.transform.SetParent(find.transform);
			fire.transform.localPosition = Vector3.zero;
			
			bullet.setFire();
		}
		
		Debug.Log ("Strzelam");
		
		
	}
}
