/*
 * Cycles the color of any TextMesh, SpriteRenderer or UI Image on the same object through
 * colorList. A timer advances colorIndex every changeTime seconds, and each frame the components
 * ease toward that entry. While paused, SetColor snaps them instead.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TriviaQuizGame {
	public class TQGAnimateColors : MonoBehaviour {

		[Tooltip ("A list of the colors that will be animated")]
		public Color[] colorList;
		
		[Tooltip ("How long the animation of the color change lasts, and a counter to track it")]
		public float changeTime = 1f;
		[Tooltip ("The index number of the current color in the list")]
		public int colorIndex = 0;
		public float changeTimeCount;
		[Tooltip ("How quickly the sprite animates from one color to another")]
		public float changeSpeed = 1f;
		[Tooltip ("Is the animation paused?")]
		public bool isPaused = false;
		[Tooltip ("Is the animation looping?")]
		public bool isLooping = true;
		[Tooltip ("Should we start from a random color index")]
		public bool randomColor = false;

		private void Start () {
			SetColor ();
		}

		private void Update () {

			if (!isPaused) {

				if (changeTime > 0) {

					if (changeTimeCount > 0) {

						changeTimeCount -= Time.deltaTime;

					} else {

						changeTimeCount = changeTime;

						// At the last entry, the index wraps to 0 only if isLooping; otherwise it
						// stays on the final color. A changeTime of 0 or less skips this step, so
						// the index never moves.
						if (colorIndex < (colorList.Length - 1)) {

							colorIndex += 1;

						} else if (isLooping) {

							colorIndex = 0;
						}
					}
				}

				if (GetComponent<TextMesh> ()) {
					// Lerp closes a changeSpeed*deltaTime fraction of the remaining gap; for
					// example, speed 1 at 50 fps closes 2% per frame, so the color approaches the
					// target gradually.
					GetComponent<TextMesh> ().color = Color.Lerp (GetComponent<TextMesh> ().color, colorList [colorIndex], changeSpeed * Time.deltaTime);
				}

				if (GetComponent<SpriteRenderer> ()) {
					GetComponent<SpriteRenderer> ().color = Color.Lerp (GetComponent<SpriteRenderer> ().color, colorList [colorIndex], changeSpeed * Time.deltaTime);
				}

				if (GetComponent<Image> ()) {
					GetComponent<Image> ().color = Color.Lerp (GetComponent<Image> ().color, colorList [colorIndex], changeSpeed * Time.deltaTime);
				}

			} else {
				SetColor ();
			}
		}

		private void SetColor () {
			int randomColorIndex = 0;

			// The int overload excludes the maximum, giving 0..Length-1. colorIndex is not
			// changed, so after Start the color eases from this pick toward colorIndex.
			if (randomColor) {
				randomColorIndex = Random.Range (0, colorList.Length);
			}

			if (GetComponent<TextMesh> ()) {
				GetComponent<TextMesh> ().color = colorList [randomColorIndex];
			}
			
			if (GetComponent<SpriteRenderer> ()) {
				GetComponent<SpriteRenderer> ().color = colorList [randomColorIndex];
			}

			if (GetComponent<Image> ()) {
				GetComponent<Image> ().color = colorList [randomColorIndex];
			}
		}

		private void Pause (bool pauseState) {
			isPaused = pauseState;
		}
	}
}
