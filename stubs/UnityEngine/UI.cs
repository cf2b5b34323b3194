// Stands in for the Unity engine's UI, event system and scene manager, with only what the game's
// scripts and a host call.
using System.Linq;

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
		public Color color;
	}

	public class Button : Component {
		public bool interactable = true;
	}

	public class Image : Component {
		public Color color;
	}
}

namespace UnityEngine.EventSystems {
	public class EventSystem : Component {
		public static EventSystem current { get; private set; }
		public GameObject currentSelectedGameObject { get; private set; }

		public EventSystem () {
			current = this;
		}

		public void SetSelectedGameObject (GameObject selected) {
			currentSelectedGameObject = selected;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>
		/// Destroys every object of the scene that DontDestroyOnLoad did not keep; the host then
		/// makes the next scene's objects.
		/// </summary>
		public static void LoadScene (string sceneName) {
			foreach (GameObject gameObject in GameObject.scene.Where (gameObject => !gameObject.keptOnLoad).ToArray ()) {
				Object.Destroy (gameObject);
			}
		}
	}
}
