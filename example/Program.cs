/*
 * Reads the arguments into saved scores and a word list, then builds the first scene (music and
 * banner) and runs one frame of it. It then loads the level-select scene, which destroys whatever
 * the first scene did not keep, and builds that scene's objects. After that it runs one frame per
 * input line until input ends or the application quits. After the first input frame it prints the
 * high-score label, each level button, the controller's words, the selected object and the number
 * of Music objects; every frame it prints the background colour.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ScrambledWordGame;
using ScrambledWordGame.Types;
using TriviaQuizGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example {
	/// <summary>
	/// Does the engine's host part: builds the game's scenes in code, as Unity would load them, and
	/// runs their frames. Arguments NAME=SCORE are scores saved earlier, the others the word list;
	/// each line of standard input is one frame, with the names of the keys released in it.
	/// </summary>
	static class Program {
		/// <summary>
		/// Passed to RunFrame as Time.deltaTime each frame, so four frames make one second of game
		/// time.
		/// </summary>
		const float frameLength = 0.25f;

		static void Main (string[] args) {
			List<string> words = new List<string> ();

			foreach (string arg in args) {
				string[] score = arg.Split ('=');

				// Only an argument with exactly one '=' is a score; "a=b=c" splits into three
				// parts and becomes a word. The invariant culture reads "2.5" the same on any
				// locale, and a value that is not a number throws.
				if (score.Length == 2) {
					PlayerPrefs.SetFloat (score[0], float.Parse (score[1], CultureInfo.InvariantCulture));
				} else {
					words.Add (arg);
				}
			}
			bool quit = false;
			// Set during a frame by Application.Quit; the loop below tests it before it reads
			// another line.
			Application.quitting += () => quit = true;

			// The first scene: the music that plays on, and the banner.
			new GameObject ("Music") { tag = "Music" }.AddComponent<SWGGlobalMusic> ();
			new GameObject ("Banner").AddComponent<AdmobController> ();
			// Runs the first scene's scripts before LoadScene destroys the objects they did not
			// keep.
			PlayerLoop.RunFrame (frameLength);

			// The level-select scene.
			SceneManager.LoadScene ("LevelSelect");
			GameObject highScore = new GameObject ("HighScore");
			highScore.AddComponent<Text> ();
			highScore.AddComponent<HighScore> ();
			List<Button> buttons = new List<Button> ();

			for (int number = 2; number <= 10; number ++) {
				Button button = new GameObject ("Button" + number).AddComponent<Button> ();
				button.interactable = false;
				buttons.Add (button);
				GameObject label = new GameObject ("Label");
				label.transform.SetParent (button.transform);
				label.AddComponent<Text> ().text = "Locked";
			}
			new GameObject ("Levels").AddComponent<LevelScript> ();
			new GameObject ("EventSystem").AddComponent<EventSystem> ();
			// Find returns the first object made with the name Button2, so this line must come
			// after the loop that makes it.
			new GameObject ("Menu").AddComponent<SWGSelectButton> ().selectedButton = GameObject.Find ("Button2");
			new GameObject ("Music") { tag = "Music" }.AddComponent<SWGGlobalMusic> ();
			GameObject game = new GameObject ("GameController");
			SWGGameController gameController = game.AddComponent<SWGGameController> ();
			game.AddComponent<SWGWords> ().words = words.ToArray ();
			GameObject background = new GameObject ("Background");
			Image image = background.AddComponent<Image> ();
			background.AddComponent<TQGAnimateColors> ().colorList = new[] { new Color (1, 0, 0), new Color (0, 1, 0), new Color (0, 0, 1) };
			new GameObject ("Interstitial").AddComponent<AdmobInterstitial> ();
			new GameObject ("Back").AddComponent<HandlingBack> ();

			string line;

			for (int frame = 1; !quit && (line = Console.ReadLine ()) != null; frame ++) {
				// Only names in the KeyCode enum parse, and case must match; an empty line gives
				// no keys, and an unknown name throws.
				KeyCode[] keysUp = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).Select (key => Enum.Parse<KeyCode> (key)).ToArray ();
				PlayerLoop.RunFrame (frameLength, keysUp);

				if (frame == 1) {
					Console.WriteLine ("High score: " + highScore.GetComponent<Text> ().text);

					foreach (Button button in buttons) {
						Console.WriteLine ($"{button.gameObject.name}: interactable {button.interactable}, label {button.GetComponentInChildren<Text> ().text}");
					}
					Console.WriteLine ("Words: " + string.Join (", ", (gameController.wordsWithHints ?? new WordWithHints[0]).Select (entry => entry.word)));
					Console.WriteLine ("Selected: " + EventSystem.current.currentSelectedGameObject.name);
					Console.WriteLine ("Music objects: " + GameObject.FindGameObjectsWithTag ("Music").Length);
				}
				Console.WriteLine ($"Frame {frame}: colour {image.color}");

				if (quit) {
					Console.WriteLine ($"Application quit in frame {frame}");
				}
			}
		}
	}
}
