using UnityEngine;

public class BrickLeftScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		// Only one brick counts until a border or paddle resets the flag, so overlapping bricks
		// are not all destroyed.
		if (BallLeftScript.collflag) {
			BallLeftScript.xspeed = -BallLeftScript.xspeed;
			BallLeftScript.collflag = false;
			Destroy(gameObject);
			Scoring.Player_1_Score = Scoring.Player_1_Score + 100;
		}
	}
}
