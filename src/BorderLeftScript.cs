using UnityEngine;

public class BorderLeftScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Flips vertical speed and rearms brick hits for the left ball.
	/// </summary>
	void OnTriggerEnter(Collider other){
		BallLeftScript.yspeed = -BallLeftScript.yspeed;
		BallLeftScript.collflag = true;
	}
}
