using UnityEngine;

public class BoundaryRightScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Missed ball: recentre, restore launch speed, wait two seconds, lose one life.
	/// </summary>
	void OnTriggerEnter(Collider other){
		other.transform.position = new Vector3(22.0F, 0.0F, 0.0F);
		BallRightScript.xspeed = 10.0F;
		BallRightScript.yspeed = 5.0F;
		BallRightScript.launchtimer = 2.0F;
		Scoring.Player_2_Lives = Scoring.Player_2_Lives - 1;
	}
}
