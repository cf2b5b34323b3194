// Stands in for the Unity engine: the scene's objects and components, with only what the game's
// scripts call and what a host needs to set them going.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object target) {
			return target != null && !target.destroyed;
		}

		/// <summary>
		/// Takes effect at once and spares child objects; Unity delays destruction until after the
		/// current Update loop and destroys children too.
		/// </summary>
		public static void Destroy (Object target) {
			target.destroyed = true;

			if (target is GameObject gameObject) {
				GameObject.scene.Remove (gameObject);
				gameObject.components.ForEach (component => component.destroyed = true);
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject) target).keptOnLoad = true;
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// The live objects of the scene, in the order they were made.
		/// </summary>
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		/// <summary>
		/// Awake and OnEnable wait for the next RunFrame; Unity runs them within AddComponent on an
		/// active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();

			foreach (Transform child in transform.children) {
				found ??= child.gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}

		public static GameObject Find (string name) {
			return scene.Find (gameObject => gameObject.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return scene.FindAll (gameObject => gameObject.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();

		public void SetParent (Transform parent) {
			parent.children.Add (this);
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
	}
}
