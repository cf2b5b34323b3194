// Stands in for the Unity engine: the values, clocks, input, settings store and renderers that the
// game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp (Color from, Color to, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString () {
			return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random ();

		public static int Range (int minInclusive, int maxExclusive) {
			return generator.Next (minInclusive, maxExclusive);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static KeyCode[] keysUp = { };

		public static bool GetKeyUp (KeyCode key) {
			return Array.IndexOf (keysUp, key) >= 0;
		}
	}

	public static class Application {
		public static event Action quitting;

		/// <summary>
		/// Only raises quitting and returns, so the run goes on; Unity's Quit closes the player.
		/// </summary>
		public static void Quit () {
			quitting?.Invoke ();
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public static float GetFloat (string key, float defaultValue) {
			return floats.GetValueOrDefault (key, defaultValue);
		}

		public static void SetFloat (string key, float value) {
			floats[key] = value;
		}
	}

	public class TextMesh : Component {
		public Color color;
	}

	public class SpriteRenderer : Component {
		public Color color;
	}

	public class Sprite : Object { }

	public class TooltipAttribute : Attribute {
		public TooltipAttribute (string tooltip) { }
	}

	public class TextAreaAttribute : Attribute {
		public TextAreaAttribute (int minLines, int maxLines) { }
	}
}
