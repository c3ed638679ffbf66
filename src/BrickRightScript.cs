using UnityEngine;

public class BrickRightScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		// Only one brick counts until a border or paddle resets the flag, so overlapping bricks
		// are not all destroyed.
		if (BallRightScript.collflag) {
			BallRightScript.xspeed = -BallRightScript.xspeed;
			BallRightScript.collflag = false;
			Destroy(gameObject);
			Scoring.Player_2_Score = Scoring.Player_2_Score + 100;
		}
	}
}
