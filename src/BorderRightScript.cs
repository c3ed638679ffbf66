using UnityEngine;

public class BorderRightScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Flips vertical speed and rearms brick hits for the right ball.
	/// </summary>
	void OnTriggerEnter(Collider other){
		BallRightScript.yspeed = -BallRightScript.yspeed;
		BallRightScript.collflag = true;
	}
}
