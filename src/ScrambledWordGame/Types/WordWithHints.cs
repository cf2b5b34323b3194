/*
 * Serializable data for one puzzle entry, so the word, its multi-line text hint and its image hint
 * are editable in the Inspector.
 */
using UnityEngine;
using System;

namespace ScrambledWordGame.Types {
	[Serializable]
	public class WordWithHints {

		[Tooltip ("The word which we need to unscramble")]
		public string word;
		[Tooltip ("The text hint that accompanies this word")]
		[TextArea (3, 10)]
		public string textHint;
		[Tooltip ("The image hint that accompanies this word")]
		public Sprite imageHint;
	}
}
