/*
 * Holds both players' scores and lives as statics that the brick and boundary scripts change, and
 * draws them each GUI pass.
 */
using UnityEngine;

public class Scoring : MonoBehaviour {

	public static int Player_1_Score;
	public static int Player_1_Lives;
	public static int Player_2_Score;
	public static int Player_2_Lives;

	// Use this for initialization
	void Start () {
		Player_1_Score = 0;
		Player_1_Lives = 3;
		Player_2_Score = 0;
		Player_2_Lives = 3;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI(){
		GUI.Box(new Rect(10,10,90,30), "Score:     "+Player_1_Score);
		GUI.Box(new Rect(10,50,90,30), "Lives:     "+Player_1_Lives);
		// Player 2's boxes start 100 pixels from the right edge, leaving a 10-pixel margin.
		GUI.Box(new Rect(Screen.width - 100,10,90,30), "Score:     "+Player_2_Score);
		GUI.Box(new Rect(Screen.width - 100,50,90,30), "Lives:     "+Player_2_Lives);
	}
}
