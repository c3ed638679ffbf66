using UnityEngine;

public class BoundaryLeftScript : MonoBehaviour {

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
		other.transform.position = new Vector3(-22.0F, 0.0F, 0.0F);
		BallLeftScript.xspeed = -10.0F;
		BallLeftScript.yspeed = 5.0F;
		BallLeftScript.launchtimer = 2.0F;
		Scoring.Player_1_Lives = Scoring.Player_1_Lives - 1;
	}
}
