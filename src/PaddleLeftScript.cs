/*
 * Moves the left paddle with W and S at 20 units per second and bounces the left ball.
 */
using UnityEngine;

public class PaddleLeftScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKey("w")){
			transform.Translate(0.0F, 20.0F * Time.deltaTime, 0.0F);
		}
		if (Input.GetKey("s")){
			transform.Translate(0.0F, -20.0F * Time.deltaTime, 0.0F);
		}
	}

	void OnTriggerEnter(Collider other){
		BallLeftScript.yspeed = -BallLeftScript.yspeed;
		// The ball leaves on the side of the paddle centre where it struck. For example, a ball
		// right of centre gets a positive xspeed.
		if (other.transform.position.x > gameObject.transform.position.x) {
			BallLeftScript.xspeed = Mathf.Abs(BallLeftScript.xspeed);
		}
		else {
			BallLeftScript.xspeed = -Mathf.Abs(BallLeftScript.xspeed);
		}
		// Re-arms the flag so the next brick can reverse and score.
		BallLeftScript.collflag = true;
	}
}
