/*
 * Mirrors the left ball: same delay and timer logic, but xspeed starts at +10 so this ball moves
 * right at launch.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class BallRightScript : MonoBehaviour {
	
	public AudioClip Beesound;
	public static float launchtimer;
	public static float xspeed;
	public static float yspeed;
	public static bool collflag;
	
	// Use this for initialization
	void Start () {
		launchtimer = 1.0F;
		xspeed = 10.0F;
		yspeed = 5.0F;
		collflag = true;
	}
	
	// Update is called once per frame
	void Update () {
		launchtimer -= Time.deltaTime;
		if ( launchtimer <= 0.0F) {
			transform.Translate(new Vector3(xspeed * Time.deltaTime, yspeed * Time.deltaTime, 0.0F));
			launchtimer = 0.0F;
		}
	}
	
	/// <summary>
	/// Plays the attached AudioSource on every trigger entry, whatever it hits.
	/// </summary>
	void OnTriggerEnter(Collider other){
		GetComponent<AudioSource>().Play();
	}

}
