/*
 * A component with no behaviour that holds the game's array of words with hints.
 */
using UnityEngine;
using ScrambledWordGame.Types;

namespace ScrambledWordGame {
	public class SWGGameController : MonoBehaviour {

		[Tooltip ("The list of words, each with its text and image hints, that the game scrambles")]
		public WordWithHints[] wordsWithHints;
	}
}
