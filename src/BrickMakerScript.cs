/*
 * Builds the brick wall once at startup from cube primitives, attaching the script that the
 * matching ball's hits trigger.
 */
using UnityEngine;

public class BrickMakerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		for (int i = 0; i < 8; i++){
			for (int j = 0; j < 21; j++){
				GameObject myCube = GameObject.CreatePrimitive(PrimitiveType.Cube);
				// With i from 0 to 7, x runs -7, -5, …, 7, and with j from 0 to 20, y runs -10 to
				// 10. That gives 168 bricks.
				myCube.transform.position = new Vector3(i * 2 - 7, j - 10, 0.0F);
				myCube.transform.localScale = new Vector3(1.0F, 1.0F, 1.0F);
				// Columns 0 to 3 react to the left ball and add to player 1's score.
				if (i < 4){
					myCube.AddComponent<BrickLeftScript>();
				}
				else{
					myCube.AddComponent<BrickRightScript>();
				}
				Material cubeMat = myCube.GetComponent<Renderer>().material;
				if (i < 2) {
			        cubeMat.color = Color.magenta;
				}
				else if (i < 4) {
					cubeMat.color = Color.red;
				}
				else if (i < 6) {
					cubeMat.color = Color.blue;
				}
				else if (i < 8) {
					cubeMat.color = Color.cyan;
				}
				// As triggers, the bricks fire OnTriggerEnter rather than physically blocking the
				// ball.
				myCube.GetComponent<Collider>().isTrigger = true;

			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
