using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the example host as a user does, in this process: each start is a fresh run of the
// program, with the scripts' static state back to its first values.
static class Play
{
	static string prefs;

	public static void Start(int width = 640, int height = 960, bool keepPrefs = false)
	{
		if (!keepPrefs) prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Reset(typeof(PrisalorSaveFile), "instance_", null);
		Reset(typeof(PrisalorSaveFile), "hasObject", false);
		Reset(typeof(showTitleAd), "hasShowedAdInGame", false);
		InitGlobalGameObject.hasNotInitHOTween = true;
		VARIABLE_DEFINER.isInGamePurchasing = false;
		VARIABLE_DEFINER.isSlotMachineNotRuning_q = true;
		Host.Start(width, height, prefs);
	}

	static void Reset(Type type, string field, object value)
	{
		type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
	}

	// From the menu, as the intro leaves it, through one of its buttons.
	public static void Enter(string button, int width = 640, int height = 960)
	{
		Start(width, height);
		Player.LoadLevel("menuScene");
		Host.Wait(0.1f);
		Host.Click(button);
		Host.Wait(0.2f);
	}

	public static string Output(Action action)
	{
		StringWriter text = new StringWriter();
		TextWriter old = Console.Out;
		Console.SetOut(text);
		try { action(); } finally { Console.SetOut(old); }
		return text.ToString();
	}

	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	public static string Label(string name) { return Get<HOMELabel>(name).string_now; }
	public static string SpriteName(tk2dSprite s) { return s.collection.spriteDefinitions[s.spriteId].name; }
	public static int Count(string text, string part) { return text.Split(new[] { part }, StringSplitOptions.None).Length - 1; }
}
