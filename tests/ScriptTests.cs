using System;
using System.IO;
using System.Linq;
using ScrambledWordGame;
using ScrambledWordGame.Types;
using TriviaQuizGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds one scene, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {
	/// <summary>
	/// Each test builds its scene in code, as a Unity scene would hold it, and runs frames through
	/// the engine stand-in.
	/// </summary>
	public class ScriptTests {
		readonly StringWriter output = new StringWriter ();

		public ScriptTests () {
			// The scene name is ignored; every object not marked kept on load is destroyed, which
			// clears the previous test's objects.
			SceneManager.LoadScene ("Test");
			Console.SetOut (output);
		}

		[Fact]
		public void HighScoreShowsTheSavedScore () {
			GameObject label = new GameObject ("HighScore");
			label.AddComponent<Text> ();
			label.AddComponent<HighScore> ();
			PlayerPrefs.SetFloat ("CS_GameVerticalHighScore", 2500);

			// One frame is enough, because Awake, OnEnable and Start all run in the first frame
			// after a script is added.
			PlayerLoop.RunFrame (0.1f);

			Assert.Equal ("2500", label.GetComponent<Text> ().text);
		}

		[Fact]
		public void AdmobInterstitialLoadsItsAdOnStart () {
			new GameObject ("Interstitial").AddComponent<AdmobInterstitial> ();

			PlayerLoop.RunFrame (0.1f);

			Assert.Contains ("Interstitial ad loaded: ca-app-pub-3940256099942544/1033173712", output.ToString ());
		}

		[Fact]
		public void AdmobControllerLoadsASmartBannerAtTheBottom () {
			new GameObject ("Ads").AddComponent<AdmobController> ();

			PlayerLoop.RunFrame (0.1f);

			Assert.Contains ("Banner ad loaded: ca-app-pub-3940256099942544/6300978111, SmartBanner, Bottom", output.ToString ());
		}

		/// <summary>
		/// Buttons 2 to 10 locked, each with a child label, and the LevelScript, as the level-select
		/// scene holds them.
		/// </summary>
		static Button[] LevelSelectScene () {
			Button[] buttons = new Button[9];

			for (int number = 2; number <= 10; number ++) {
				GameObject button = new GameObject ("Button" + number);
				// number - 2 maps Button2 to index 0 and Button10 to index 8.
				buttons[number - 2] = button.AddComponent<Button> ();
				buttons[number - 2].interactable = false;
				GameObject label = new GameObject ("Label");
				label.transform.SetParent (button.transform);
				label.AddComponent<Text> ().text = "Locked";
			}
			new GameObject ("Levels").AddComponent<LevelScript> ();
			// Runs a frame so that LevelScript's Start reads the PlayerPrefs the test set
			// beforehand.
			PlayerLoop.RunFrame (0.1f);
			return buttons;
		}

		[Fact]
		public void LevelScriptOpensTheButtonsOfTheHighestPassedCategory () {
			// With category 3 at 1900, the first three buttons are expected to open under their
			// category names while Button5 stays locked. The next test sets 1899 everywhere and
			// expects no change, so the two tests bracket the passing score.
			PlayerPrefs.SetFloat ("CS_Game3HighScore", 1900);
			PlayerPrefs.SetFloat ("CS_Game1HighScore", 0);

			Button[] buttons = LevelSelectScene ();

			Assert.Equal (new[] { true, true, true, false }, buttons.Take (4).Select (button => button.interactable));
			Assert.Equal (new[] { "動物", "工具", "交通工具", "Locked" }, buttons.Take (4).Select (button => button.GetComponentInChildren<Text> ().text));
		}

		[Fact]
		public void LevelScriptChangesNoButtonBelowTheThreshold () {
			for (int category = 1; category <= 9; category ++) {
				PlayerPrefs.SetFloat ("CS_Game" + category + "HighScore", 1899);
			}

			Button[] buttons = LevelSelectScene ();

			Assert.All (buttons, button => Assert.False (button.interactable));
			Assert.All (buttons, button => Assert.Equal ("Locked", button.GetComponentInChildren<Text> ().text));
		}

		[Theory]
		[InlineData (true)]
		[InlineData (false)]
		public void HandlingBackQuitsOnlyWhenEscapeIsReleased (bool escapeReleased) {
			bool quit = false;
			Action onQuit = () => quit = true;
			// Application.quitting is static, so the handler is removed after the frame to stop
			// later tests from setting this test's flag.
			Application.quitting += onQuit;
			new GameObject ("Back").AddComponent<HandlingBack> ();

			PlayerLoop.RunFrame (0.1f, escapeReleased ? new[] { KeyCode.Escape } : new KeyCode[0]);
			Application.quitting -= onQuit;

			Assert.Equal (escapeReleased, quit);
		}

		[Fact]
		public void GlobalMusicKeepsOnlyTheFirstMusicObjectAcrossSceneLoads () {
			GameObject first = new GameObject ("Music") { tag = "Music" };
			first.AddComponent<SWGGlobalMusic> ();
			// Runs the first object's script before the load; LoadScene destroys every object not
			// marked with DontDestroyOnLoad.
			PlayerLoop.RunFrame (0.1f);

			SceneManager.LoadScene ("Next");
			new GameObject ("Music") { tag = "Music" }.AddComponent<SWGGlobalMusic> ();
			PlayerLoop.RunFrame (0.1f);

			// Compares references: the second object must be gone and the first must still be the
			// same instance.
			Assert.Equal (new[] { first }, GameObject.FindGameObjectsWithTag ("Music"));
		}

		static SWGGameController WordScene (WordWithHints[] wordsWithHints, params string[] words) {
			GameObject game = new GameObject ("Game");
			SWGGameController controller = game.AddComponent<SWGGameController> ();
			controller.wordsWithHints = wordsWithHints;
			game.AddComponent<SWGWords> ().words = words;
			PlayerLoop.RunFrame (0.1f);
			return controller;
		}

		[Fact]
		public void WordsFillTheControllersListOneEntryPerWordInOrder () {
			SWGGameController controller = WordScene (new WordWithHints[0], "apple", "pear");

			Assert.Equal (new[] { "apple", "pear" }, controller.wordsWithHints.Select (entry => entry.word));
		}

		[Fact]
		public void NoWordsLeaveTheControllersListAsItWas () {
			WordWithHints[] wordsWithHints = { new WordWithHints { word = "kept" } };

			// Assert.Same checks for the very array instance, so an equal copy put in its place
			// would fail.
			Assert.Same (wordsWithHints, WordScene (wordsWithHints).wordsWithHints);
		}

		static SWGSelectButton MenuScene (GameObject selectedButton, bool forceSelect) {
			// The EventSystem constructor sets EventSystem.current, so each call replaces the one
			// an earlier scene made.
			new GameObject ("EventSystem").AddComponent<EventSystem> ();
			SWGSelectButton menu = new GameObject ("Menu").AddComponent<SWGSelectButton> ();
			menu.selectedButton = selectedButton;
			menu.forceSelect = forceSelect;
			return menu;
		}

		[Fact]
		public void SelectButtonSelectsOnEnableAndRevertsToThePreviousSelection () {
			GameObject previous = new GameObject ("Previous"), selected = new GameObject ("Selected");
			SWGSelectButton menu = MenuScene (selected, false);
			// Set before the frame, so it is the selection in place when the menu's OnEnable runs,
			// and the one RevertSelection is expected to restore.
			EventSystem.current.SetSelectedGameObject (previous);

			PlayerLoop.RunFrame (0.1f);
			Assert.Same (selected, EventSystem.current.currentSelectedGameObject);

			menu.RevertSelection ();
			Assert.Same (previous, EventSystem.current.currentSelectedGameObject);
		}

		[Fact]
		public void ForcedSelectionIsTakenBackInTheNextFrame () {
			GameObject selected = new GameObject ("Selected");
			MenuScene (selected, true);
			PlayerLoop.RunFrame (0.1f);

			// Clearing the selection is how the test takes it away; with forceSelect on, the next
			// frame is expected to put the menu's button back.
			EventSystem.current.SetSelectedGameObject (null);
			PlayerLoop.RunFrame (0.1f);

			Assert.Same (selected, EventSystem.current.currentSelectedGameObject);
		}

		/// <summary>
		/// Zero, one and the halves used below are exact in float, so Assert.Equal can compare
		/// colours field by field.
		/// </summary>
		static readonly Color red = new Color (1, 0, 0), green = new Color (0, 1, 0), blue = new Color (0, 0, 1);

		static TQGAnimateColors ColourScene (out Image image) {
			GameObject background = new GameObject ("Background");
			image = background.AddComponent<Image> ();
			TQGAnimateColors animateColors = background.AddComponent<TQGAnimateColors> ();
			animateColors.colorList = new[] { red, green, blue };
			return animateColors;
		}

		[Fact]
		public void AnimateColorsMovesOnAfterChangeTimeAndEasesTowardTheEntry () {
			TQGAnimateColors animateColors = ColourScene (out Image image);

			// Start shows red; the counter starts at 0, so the first frame moves on at once.
			PlayerLoop.RunFrame (0.5f);
			Assert.Equal (1, animateColors.colorIndex);
			// This matches Lerp from red to green at t 0.5.
			Assert.Equal (new Color (0.5f, 0.5f, 0), image.color);

			PlayerLoop.RunFrame (0.5f);
			PlayerLoop.RunFrame (0.5f);
			Assert.Equal (1, animateColors.colorIndex);
			// Two more halfway steps lead from (0.5, 0.5, 0) to (0.25, 0.75, 0) to (0.125, 0.875,
			// 0). The index stays 1 because the change time has not yet passed.
			Assert.Equal (new Color (0.125f, 0.875f, 0), image.color);

			PlayerLoop.RunFrame (0.5f);
			// The fourth frame, 1.5 seconds after the first move, moves on to blue's index.
			Assert.Equal (2, animateColors.colorIndex);
		}

		[Theory]
		[InlineData (true, 0)]
		[InlineData (false, 2)]
		public void AnimateColorsGoesBackToTheFirstEntryOnlyWhenLooping (bool isLooping, int nextIndex) {
			TQGAnimateColors animateColors = ColourScene (out _);
			animateColors.isLooping = isLooping;
			// Index 2 is the last of the three entries, so the next move either wraps to 0 or
			// stays at 2.
			animateColors.colorIndex = 2;

			PlayerLoop.RunFrame (0.5f);

			Assert.Equal (nextIndex, animateColors.colorIndex);
		}

		[Fact]
		public void PausedAnimateColorsSetsTheColourBackEachFrame () {
			TQGAnimateColors animateColors = ColourScene (out Image image);
			animateColors.isPaused = true;
			PlayerLoop.RunFrame (0.5f);
			// Overwrites the colour after the paused frame; the next frame is expected to restore
			// red and keep index 0.
			image.color = blue;

			PlayerLoop.RunFrame (0.5f);

			Assert.Equal (red, image.color);
			Assert.Equal (0, animateColors.colorIndex);
		}
	}
}
