/*
 * Keeps a music object alive across scene loads, with Awake removing this copy when the music tag
 * finds duplicates.
 */
using UnityEngine;

namespace ScrambledWordGame {
	public class SWGGlobalMusic : MonoBehaviour {

		[Tooltip ("The time this instance of the music source has been in the game")]
		internal float instanceTime = 0;
		[Tooltip ("The tag of the music source")]
		public string musicTag = "Music";
		
		private void Awake () {
			GameObject[] musicObjects = GameObject.FindGameObjectsWithTag (musicTag);

			if (musicObjects.Length > 1) {
				foreach (GameObject go in musicObjects) {

					// The loop also visits this object, whose instanceTime starts at 0, so any
					// duplicate with the tag leads this copy to destroy itself.
					if (go.GetComponent<SWGGlobalMusic> ().instanceTime <= 0) {
						Destroy (this.gameObject);
					}
				}
			}
		}

		private void Start () {
			DontDestroyOnLoad (transform.gameObject);
		}
	}
}
