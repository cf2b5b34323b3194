/*
 * Fills the sibling SWGGameController's word list in Awake. When that component exists and words
 * is non-empty, wordsWithHints is replaced by a new array of the same length whose entries carry
 * only the word, with hints left unset.
 */
using UnityEngine;
using ScrambledWordGame.Types;

namespace ScrambledWordGame {
	public class SWGWords : MonoBehaviour {

		internal SWGGameController gameController;
		public string[] words;
		internal int index = 0;
		
		private void Awake () {
			if (GetComponent<SWGGameController> ()) {
				gameController = GetComponent<SWGGameController> ();
			}

			if (gameController && (words.Length > 0)) {
				gameController.wordsWithHints = new WordWithHints[words.Length];

				for (index = 0; index < gameController.wordsWithHints.Length; index ++) {
					gameController.wordsWithHints[index] = new WordWithHints ();
				}
			
				for (index = 0; index < gameController.wordsWithHints.Length; index ++) {
					gameController.wordsWithHints[index].word = words[index];
				}
			}
		}
	}
}
