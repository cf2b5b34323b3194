// Stands in for the Unity engine's own part of running scripts: the host calls RunFrame once a
// frame, and it sends the scripts' lifecycle messages as the engine does.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		/// <summary>
		/// Runs one frame of the given length, with the given keys released in it: Awake then
		/// OnEnable once for each new script, then Start once, then Update, skipping destroyed
		/// objects.
		/// </summary>
		public static void RunFrame (float deltaTime, params KeyCode[] keysUp) {
			Time.deltaTime = deltaTime;
			Input.keysUp = keysUp;

			ForEachLive (behaviour => {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Send (behaviour, "Awake");

					if (behaviour) {
						Send (behaviour, "OnEnable");
					}
				}
			});
			ForEachLive (behaviour => {
				if (behaviour.awoken && !behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			});
			ForEachLive (behaviour => {
				if (behaviour.started) {
					Send (behaviour, "Update");
				}
			});
		}

		static void ForEachLive (Action<MonoBehaviour> step) {
			foreach (MonoBehaviour behaviour in GameObject.scene.SelectMany (gameObject => gameObject.components.OfType<MonoBehaviour> ()).ToArray ()) {
				if (behaviour) {
					step (behaviour);
				}
			}
		}

		static void Send (MonoBehaviour behaviour, string message) {
			behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (behaviour, null);
		}
	}
}
