// Stands in for Unity's player: builds the scene, runs the frames, reports trigger contacts, reads
// the keys and draws the HUD. Standard input gives one line a frame: the keys held in it, space
// separated (w, s, up, down), blank for none. After the last line the HUD is drawn once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player {

	public static List<GameObject> balls = new List<GameObject>();
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

	static void Main () {
		Build();
		string keys;
		while ((keys = Console.ReadLine()) != null) {
			Frame(keys);
		}
		Gui();
	}

	/// <summary>
	/// Draws the HUD: OnGUI on each live behaviour that has it.
	/// </summary>
	public static void Gui () {
		foreach (MonoBehaviour behaviour in Behaviours(GameObject.live)) {
			Send(behaviour, "OnGUI");
		}
	}

	/// <summary>
	/// Clears what an earlier scene left and builds the scene.
	/// </summary>
	public static void Build () {
		GameObject.live.Clear();
		started.Clear();
		touching.Clear();
		Time.deltaTime = 1.0F / 60.0F;
		new GameObject().AddComponent<Scoring>();
		new GameObject().AddComponent<BrickMakerScript>();
		balls = new List<GameObject> { Cube<BallLeftScript>(-22, 0, 1, 1), Cube<BallRightScript>(22, 0, 1, 1) };
		Cube<PaddleLeftScript>(-26, 0, 1, 6);
		Cube<PaddleRightScript>(26, 0, 1, 6);
		foreach (float y in new float[] { 12, -12 }) {
			Cube<BorderLeftScript>(-15, y, 30, 1);
			Cube<BorderRightScript>(15, y, 30, 1);
		}
		Cube<BoundaryLeftScript>(-30, 0, 1, 25);
		Cube<BoundaryRightScript>(30, 0, 1, 25);
	}

	static GameObject Cube<T> (float x, float y, float width, float height) where T : MonoBehaviour {
		GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube.transform.position = new Vector3(x, y, 0.0F);
		cube.transform.localScale = new Vector3(width, height, 1.0F);
		cube.AddComponent<T>();
		return cube;
	}

	/// <summary>
	/// One frame: Start on new behaviours, Update on the live ones, then the trigger contacts that
	/// begin this frame, on both sides.
	/// </summary>
	public static void Frame (string keys) {
		Input.held = new HashSet<string>(keys.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		List<MonoBehaviour> behaviours = Behaviours(GameObject.live);
		foreach (MonoBehaviour behaviour in behaviours) {
			if (started.Add(behaviour)) {
				Send(behaviour, "Start");
			}
		}
		foreach (MonoBehaviour behaviour in behaviours) {
			if (GameObject.live.Contains(behaviour.gameObject)) {
				Send(behaviour, "Update");
			}
		}
		HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
		foreach (GameObject ball in balls) {
			foreach (GameObject other in GameObject.live.ToList()) {
				if (other == ball || other.GetComponent<Collider>() == null || !Overlap(ball.transform, other.transform)) {
					continue;
				}
				now.Add((ball, other));
				if (!touching.Contains((ball, other))) {
					foreach (MonoBehaviour behaviour in Behaviours(new[] { other })) {
						Send(behaviour, "OnTriggerEnter", ball.GetComponent<Collider>());
					}
					foreach (MonoBehaviour behaviour in Behaviours(new[] { ball })) {
						Send(behaviour, "OnTriggerEnter", other.GetComponent<Collider>());
					}
				}
			}
		}
		touching = now;
	}

	static bool Overlap (Transform a, Transform b) {
		return Math.Abs(a.position.x - b.position.x) < (a.localScale.x + b.localScale.x) / 2
			&& Math.Abs(a.position.y - b.position.y) < (a.localScale.y + b.localScale.y) / 2;
	}

	static List<MonoBehaviour> Behaviours (IEnumerable<GameObject> objects) {
		return objects.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
	}

	/// <summary>
	/// Calls a message by name, as Unity does; a behaviour without it is skipped.
	/// </summary>
	static void Send (MonoBehaviour behaviour, string message, params object[] args) {
		MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null) {
			method.Invoke(behaviour, args);
		}
	}
}
