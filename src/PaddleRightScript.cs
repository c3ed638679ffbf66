/*
 * Same as the left paddle, but driven by the up and down arrow keys and acting on the right ball.
 */
using UnityEngine;

public class PaddleRightScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey("up")){
			transform.Translate(0.0F, 20.0F * Time.deltaTime, 0.0F);
		}
		if (Input.GetKey("down")){
			transform.Translate(0.0F, -20.0F * Time.deltaTime, 0.0F);
		}
	}
	void OnTriggerEnter(Collider other){
		BallRightScript.yspeed = -BallRightScript.yspeed;
		if (other.transform.position.x > gameObject.transform.position.x) {
			BallRightScript.xspeed = Mathf.Abs(BallRightScript.xspeed);
		}
		else {
			BallRightScript.xspeed = -Mathf.Abs(BallRightScript.xspeed);
		}
		BallRightScript.collflag = true;
	}
}
