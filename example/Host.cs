// The example host: does the Unity player's part for the game's scripts. It sets the screen and
// where settings are kept, registers the scenes, runs frames at 1/60 s and delivers clicks.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Host
{
	public const float FrameTime = 1f / 60f;

	public static void Start(int width, int height, string prefsPath)
	{
		Player.Reset();
		Screen.width = width;
		Screen.height = height;
		PlayerPrefs.path = prefsPath;
		Scenes.Register();
		Player.LoadLevel(Scenes.First);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / FrameTime) && !Player.quit; i++) Player.Frame(FrameTime);
	}

	// A mouse press at the centre of the object on screen for one frame; a name that no object
	// has is taken as the text of a GUI button.
	public static void Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) Player.PressButton(name);
		else Player.Press(() => Camera.main.WorldToScreenPoint(target.transform.position));
		Player.Frame(FrameTime);
	}

	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		float seconds;
		if (words[0] == "click" && words.Length == 2) Click(words[1].Trim());
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) Wait(seconds);
		else return false;
		return true;
	}

	// What the screen shows: the scene's name and the text of every label.
	public static string Show()
	{
		StringBuilder text = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (HOMELabel l in UnityEngine.Object.FindObjectsOfType(typeof(HOMELabel)))
			text.Append("  " + l.name + " " + l.string_now + "\n");
		foreach (HOMELabel_Add l in UnityEngine.Object.FindObjectsOfType(typeof(HOMELabel_Add)))
			text.Append("  " + l.name + " " + l.string_now + "\n");
		return text.ToString();
	}

	public static void Main(string[] args)
	{
		int width = args.Length >= 2 ? int.Parse(args[0]) : 640, height = args.Length >= 2 ? int.Parse(args[1]) : 960;
		string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
		Start(width, height, Path.Combine(home, ".vegetable-lottery", "playerprefs.txt"));
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			string level = Application.loadedLevelName;
			if (!Command(line)) Console.WriteLine("commands: click NAME | wait SECONDS");
			// A scene that the command opened is shown once its first frame has run.
			if (Application.loadedLevelName != level && !Player.quit) Player.Frame(FrameTime);
			Console.Write(Show());
		}
	}
}
