// Stand-in for the Unity engine, not Unity itself: just the members the scripts call, plus what a
// host needs to run them (creating objects, Awake on AddComponent, Time.Advance for Invoke).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;

		public T GetComponentInChildren<T>() where T : Component {
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Calls the named method, private ones too, once the clock has moved on by time seconds.
		/// </summary>
		public void Invoke(string methodName, float time) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Time.pending.Add(new KeyValuePair<float, Action>(Time.time + time, () => method.Invoke(this, null)));
		}
	}

	public class GameObject {
		/// <summary>
		/// The objects below this one; the host adds to it.
		/// </summary>
		public List<GameObject> children = new List<GameObject>();
		List<Component> components = new List<Component>();

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type) {
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		/// <summary>
		/// This object first, then its children, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component {
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < children.Count; i++)
				found = children[i].GetComponentInChildren<T>();
			return found;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// As in Unity, the new component's Awake runs before this returns.
		/// </summary>
		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		internal static List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>>();

		/// <summary>
		/// The host's frame: moves the clock on by seconds and runs the Invokes that fall due, earliest first.
		/// </summary>
		public static void Advance(float seconds) {
			deltaTime = seconds;
			time += seconds;
			List<KeyValuePair<float, Action>> due = pending.FindAll(call => call.Key <= time);
			pending.RemoveAll(call => call.Key <= time);
			due.Sort((a, b) => a.Key.CompareTo(b.Key));
			foreach (KeyValuePair<float, Action> call in due)
				call.Value();
		}
	}

	public static class Application {
		/// <summary>
		/// The scene asked for last, -1 before any; the stand-in has no scenes to show.
		/// </summary>
		public static int loadedLevel = -1;

		public static void LoadLevel(int index) {
			loadedLevel = index;
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>
		/// Halves go to the even number, as in Unity.
		/// </summary>
		public static int RoundToInt(float f) {
			return (int)Math.Round(f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color clear {
			get { return new Color(0, 0, 0, 0); }
		}
	}
}
