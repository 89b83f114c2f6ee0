// Stand-in for the game, BepInEx, MonoMod's hooks and Remix, with only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Menu.Remix.MixedUI;

namespace BepInEx
{
	public class BepInPlugin(string guid, string name, string version) : Attribute { }
	public class BaseUnityPlugin { }
}

namespace Menu.Remix.MixedUI
{
	public class OptionInterface
	{
		public OpTab[] Tabs;
		public OptionInterface config => this;
		/// <summary>
		/// Unlike Remix, which keeps the value in the mod's config file, this stub reads an
		/// environment variable of the same name through bool.Parse and otherwise uses the default.
		/// </summary>
		public Configurable<bool> Bind(string key, bool value) => new() { Value = Environment.GetEnvironmentVariable(key) is string s ? bool.Parse(s) : value };
		public virtual void Initialize() { }
		public virtual void Update() { }
	}
	public class Configurable<T> { public T Value; }
	public class UIelement { public string description; }
	/// <summary>
	/// AddItems has an empty body here, so items are dropped, unlike Remix, which places them on
	/// the tab.
	/// </summary>
	public class OpTab(OptionInterface owner, string name) { public void AddItems(UIelement[] items) { } }
	/// <summary>
	/// Unlike Remix, this stub's label only writes its text to the console.
	/// </summary>
	public class OpLabel : UIelement { public OpLabel(float x, float y, string text) => Console.WriteLine(text); }
	public class OpCheckBox(Configurable<bool> configurable, float x, float y) : UIelement { }
}

namespace On
{
	public static class RainWorld
	{
		public delegate void orig_OnModsInit(global::RainWorld self);
		public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
	}
	public static class WinState
	{
		public delegate void orig_CycleCompleted(global::WinState self, RainWorldGame game);
		public static Action<orig_CycleCompleted, global::WinState, RainWorldGame> CycleCompleted;
	}
}

public static class MachineConnector
{
	public static OptionInterface registered;
	public static void SetRegisteredOI(string id, OptionInterface oi) => registered = oi;
}

public class RainWorldGame { }

public class WinState
{
	public class EndgameID(string value)
	{
		public string value = value;
		public static class values { public static string[] entries = ["Survivor", "Chieftain", "Traveller", "Scholar", "Gourmand"]; }
	}
	public class EndgameTracker { }
	public class IntegerTracker : EndgameTracker { public int progress, max = 5; }
	public class FloatTracker : EndgameTracker { public float progress, max = 1; }
	public class BoolArrayTracker : EndgameTracker { public bool[] progress = new bool[3]; }
	public class ListTracker : EndgameTracker { public List<int> myList = []; public int totItemsToWin = 3; public void AddItemToList(int item) => myList.Add(item); }
	public class GourFeastTracker : EndgameTracker { public int[] progress = new int[3], currentCycleProgress = new int[3]; }

	// dynamic: JSON shows each tracker's fields.
	public Dictionary<string, dynamic> trackers = [];
	public EndgameTracker GetTracker(EndgameID id, bool addIfMissing)
	{
		if (addIfMissing)
			trackers.TryAdd(id.value, Array.IndexOf(EndgameID.values.entries, id.value) switch { 0 => new IntegerTracker(), 1 => new FloatTracker(), 2 => new BoolArrayTracker(), 3 => new ListTracker(), _ => new GourFeastTracker() });
		return trackers.GetValueOrDefault(id.value);
	}
}

public class RainWorld
{
	public static void Main(string[] args)
	{
		new Complete_Passages.CPMain().OnEnable();
		On.RainWorld.OnModsInit(self => { }, new RainWorld());
		MachineConnector.registered.Initialize();
		foreach (var t in MachineConnector.registered.Tabs) t.ToString();
		var save = new WinState();
		foreach (var name in args) save.GetTracker(new(name), true);
		On.WinState.CycleCompleted((self, game) => { }, save, new RainWorldGame());
		Console.WriteLine(JsonSerializer.Serialize(save.trackers, new JsonSerializerOptions { IncludeFields = true }));
	}
}
