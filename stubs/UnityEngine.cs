// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and
// example/ call. Nothing is drawn; GUI.Label writes to standard output instead.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return string.Format ("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public class Font
	{
	}

	public class Texture2D
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
		public Font font;
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class GUITexture
	{
		public GameObject gameObject;
		public Rect pixelInset;
		public Color color;

		// The position is in viewport units; pixelInset offsets and sizes the rect in pixels.
		public Rect GetScreenRect ()
		{
			Vector3 position = gameObject.transform.position;
			return new Rect (position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GameObject
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();

		public string name;
		public Transform transform = new Transform ();
		public GUITexture guiTexture;

		public GameObject (string name)
		{
			this.name = name;
			guiTexture = new GUITexture { gameObject = this };
			scene.Add (this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find (o => o.name == name);
		}
	}

	public class MonoBehaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		// Calls this script's method of that name, private ones too, as the engine does.
		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float time { get { return (float)(DateTime.Now - Process.GetCurrentProcess ().StartTime).TotalSeconds; } }
	}

	// The host sets where the pointer is and whether a press of button 0 began this frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		// True only on the frame the press began.
		public static bool mouseDown;

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		// The scene left drops its objects.
		public static void LoadLevel (string name)
		{
			GameObject.scene.Clear ();
			loadedLevelName = name;
		}
	}

	// Kept in one plain text file in the working directory, a key=value pair a line.
	public static class PlayerPrefs
	{
		const string path = "playerprefs.txt";

		static Dictionary<string, int> Load ()
		{
			var prefs = new Dictionary<string, int> ();
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					string[] pair = line.Split ('=');
					prefs[pair[0]] = int.Parse (pair[1]);
				}
			return prefs;
		}

		public static int GetInt (string key)
		{
			Load ().TryGetValue (key, out int value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = Load ();
			prefs[key] = value;
			File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class GUI
	{
		public static void Label (Rect position, string text, GUIStyle style)
		{
			Console.WriteLine ("label " + position + " " + text);
		}
	}
}
