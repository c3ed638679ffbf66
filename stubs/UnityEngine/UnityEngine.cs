// Stand-in for Unity's engine, which is not on this machine: only the UnityEngine members that the
// scripts in src/ call, each doing the plain work its callers expect. There is no sound device or
// screen here, so AudioSource.Play and GUI.Box each write one line to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static readonly Color magenta = new Color(1, 0, 1);
		public static readonly Color red = new Color(1, 0, 0);
		public static readonly Color blue = new Color(0, 0, 1);
		public static readonly Color cyan = new Color(0, 1, 1);
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum PrimitiveType { Cube }

	/// <summary>
	/// Adding a script with this attribute adds the named component too.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	/// <summary>
	/// Position and scale only: there is no rotation, so Translate adds to position.
	/// </summary>
	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate (Vector3 translation) {
			Translate(translation.x, translation.y, translation.z);
		}

		public void Translate (float x, float y, float z) {
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class GameObject {
		/// <summary>
		/// The live objects, in the order they were made; Destroy takes one out.
		/// </summary>
		public static List<GameObject> live = new List<GameObject>();
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject () {
			live.Add(this);
		}

		public static GameObject CreatePrimitive (PrimitiveType type) {
			GameObject primitive = new GameObject();
			primitive.AddComponent<Collider>();
			primitive.AddComponent<Renderer>();
			return primitive;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent (Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				AddComponent(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public static void Destroy (GameObject obj) {
			GameObject.live.Remove(obj);
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class AudioClip {
	}

	public class AudioSource : Component {
		public void Play () {
			Console.WriteLine("AudioSource.Play at " + transform.position.x + ", " + transform.position.y);
		}
	}

	public static class Time {
		/// <summary>
		/// Seconds since the last frame; the player that runs the frames sets it.
		/// </summary>
		public static float deltaTime;
	}

	public static class Input {
		/// <summary>
		/// Names of the keys held this frame; the player that runs the frames sets them.
		/// </summary>
		public static HashSet<string> held = new HashSet<string>();

		public static bool GetKey (string name) {
			return held.Contains(name);
		}
	}

	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs(f);
		}
	}

	public static class Screen {
		public static int width = 800;
	}

	public static class GUI {
		public static void Box (Rect position, string text) {
			Console.WriteLine("Box (" + position.x + ", " + position.y + ", " + position.width + ", " + position.height + ") " + text);
		}
	}
}
