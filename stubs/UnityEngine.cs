// Stand-in for the Unity engine: draws, simulates and plays nothing; it keeps and prints what the
// scripts ask for, on a clock that the host's part lets pass (Time.Pass).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class HideInInspector : Attribute { }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator * (Vector3 v, float f) { return new Vector3 (v.x * f, v.y * f, v.z * f); }
		public override string ToString () { return $"({x}, {y}, {z})"; }
	}

	// Holds only the Euler angles it was made from.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3 (x, y, z) }; }
	}

	public static class Time {
		public static float time;
		static List<(float at, Action run)> due = new List<(float, Action)> ();

		public static void At (float delay, Action run) { due.Add ((time + delay, run)); }

		// Stand-in only: lets the seconds pass, running in turn what falls due.
		public static void Pass (float seconds)
		{
			float end = time + seconds;
			while (due.Exists (e => e.at <= end)) {
				var d = due.OrderBy (e => e.at).First ();
				due.Remove (d);
				time = d.at;
				d.run ();
			}
			time = end;
		}
	}

	public class Object {
		public string name;

		public override string ToString () { return name; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, the clone gets neither the original's tag nor its active state, so it
			// is always active and untagged, and its components are shallow copies.
			GameObject g = (GameObject)original, copy = new GameObject (g.name + "(Clone)");
			copy.components.Clear ();
			foreach (Component c in g.components) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			MonoBehaviour.print (copy + " made at " + position);
			return copy;
		}

		public static void Destroy (Object obj, float t)
		{
			Time.At (t, () => {
				GameObject.all.Remove ((GameObject)obj);
				MonoBehaviour.print (obj + " destroyed");
			});
		}

		public static Object FindObjectOfType (Type type)
		{
			// Unlike Unity, which returns only active objects here, this stub also returns
			// components of objects that have been set inactive.
			return GameObject.all.SelectMany (g => g.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public string tag;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			all.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			MonoBehaviour.print (name + " active " + value);
		}

		// Calls the method of that name on each script of the object, as Unity's messages do.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				// Unlike Unity, which reports an error when no script has the method, this stub
				// silently skips components that lack it.
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (c, value == null ? null : new [] { value });
			}
		}

		public static GameObject FindGameObjectWithTag (string tag) { return all.Find (g => g.tag == tag); }
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		/// <summary>
		/// Here forward is a plain field, separate from rotation; in Unity, forward follows the
		/// rotation, and setting one changes the other.
		/// </summary>
		public Vector3 position, forward = new Vector3 (0, 0, 1);
		public Quaternion rotation;
	}

	public class Collider : Component { }

	public class Camera : Component {
		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> (); } }
	}

	public class Animator : Component {
		public string played;

		public void Play (string stateName)
		{
			played = stateName;
			MonoBehaviour.print ("animation " + stateName);
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic, useGravity;
		public Vector3 force;

		public void AddForce (Vector3 force)
		{
			this.force = force;
			MonoBehaviour.print (gameObject + " thrown with force " + force);
		}
	}

	public class AudioClip : Object {
		public Vector3 playedAt;
	}

	public class AudioSource {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			clip.playedAt = position;
			MonoBehaviour.print ("sound " + clip + " at " + position);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component {
		// Writes the message to the console with the clock's time.
		public static void print (object message) { Console.WriteLine (Time.time.ToString ("0.0s ") + message); }

		// Runs the routine up to its next wait, and goes on when the wait has passed.
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Time.At (((WaitForSeconds)routine.Current).seconds, () => StartCoroutine (routine));
		}
	}
}
