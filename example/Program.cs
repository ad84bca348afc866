// The start: plays the engine's part for the results scene over the stand-ins in stubs/, and no more.
// dotnet run --project example -- LEVEL SECONDS [X,Y[,FRAMES] ...]
using System;
using System.Globalization;
using UnityEngine;

public static class ResultsScene
{
	public const string sceneName = "Levelcomplete";

	static readonly string[] objectNames = {
		"Busman", "appstore", "googleplay", "BG", "completetext", "title", "nextlevel", "home", "mgames", "retry",
		"fb", "innerbox", "lvltext", "leveltext", "lBorad", "google", "Achievements", "1star", "2star", "3star"
	};
	static readonly string[] rightButtons = { "home", "retry", "mgames", "nextlevel" };

	// Opens the scene with every object below the screen, then runs Start and one OnGUI.
	public static Levelcomplete Open (int level, float seconds)
	{
		Application.LoadLevel (sceneName);
		foreach (string name in objectNames)
			new GameObject (name).transform.position = new Vector3 (Array.IndexOf (rightButtons, name) < 0 ? 0 : 0.84f, -1, 0);
		JControlledCar.currentlevel = level;
		JControlledCar.timeseconds = seconds;
		var screen = new Levelcomplete ();
		screen.SendMessage ("Start");
		screen.SendMessage ("OnGUI");
		return screen;
	}

	// A press at screen pixels x, y held for some frames; a load of Loading then runs its script.
	public static void Press (Levelcomplete screen, float x, float y, int frames)
	{
		Input.mousePosition = new Vector3 (x, y, 0);
		for (int frame = 0; frame < frames; frame++) {
			Input.mouseDown = frame == 0;
			screen.SendMessage ("Update");
		}
		Input.mouseDown = false;
		Console.WriteLine ("press " + x + "," + y + ": scene " + Application.loadedLevelName + ", levelName " + Loading.levelName);
		if (Application.loadedLevelName == "Loading") {
			new Loading ().SendMessage ("Start");
			Console.WriteLine ("Loading loads " + Application.loadedLevelName);
		}
	}

	static void Main (string[] args)
	{
		Levelcomplete screen = Open (int.Parse (args[0]), float.Parse (args[1], CultureInfo.InvariantCulture));
		foreach (string name in rightButtons)
			Console.WriteLine (name + " " + GameObject.Find (name).guiTexture.GetScreenRect ());
		for (int i = 2; i < args.Length; i++) {
			string[] point = args[i].Split (',');
			Press (screen, float.Parse (point[0], CultureInfo.InvariantCulture), float.Parse (point[1], CultureInfo.InvariantCulture), point.Length > 2 ? int.Parse (point[2]) : 1);
		}
	}
}
