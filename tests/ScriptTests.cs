using System;
using System.IO;
using UnityEngine;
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
			SceneManager.LoadScene ("Test");
			Console.SetOut (output);
		}

		[Fact]
		public void HighScoreShowsTheSavedScore () {
			GameObject label = new GameObject ("HighScore");
			label.AddComponent<Text> ();
			label.AddComponent<HighScore> ();
			PlayerPrefs.SetFloat ("CS_GameVerticalHighScore", 2500);

			PlayerLoop.RunFrame (0.1f);

			Assert.Equal ("2500", label.GetComponent<Text> ().text);
		}

		[Fact]
		public void AdmobInterstitialLoadsItsAdOnStart () {
			new GameObject ("Interstitial").AddComponent<AdmobInterstitial> ();

			PlayerLoop.RunFrame (0.1f);

			Assert.Contains ("Interstitial ad loaded: ca-app-pub-3940256099942544/1033173712", output.ToString ());
		}
	}
}
