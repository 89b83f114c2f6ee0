/*
 * A BepInEx plugin that, after every finished cycle, sets each passage tracker to its completed
 * state, and registers the options screen once mods initialize. OnEnable attaches both hooks, and
 * the cycle hook reads the two settings each time it runs.
 */
using BepInEx;
using System.Security.Permissions;

[assembly: SecurityPermission(SecurityAction.RequestMinimum, UnmanagedCode = true)]
namespace Complete_Passages;

[BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
public partial class CPMain : BaseUnityPlugin
{
    public const string PLUGIN_GUID = "complete_passages";
    public const string PLUGIN_NAME = "Complete Passages";

    
    public const string PLUGIN_VERSION = "1.4.0";
    public void OnEnable()
	{
        On.WinState.CycleCompleted += ProgressHookCycleCompleted;
        On.RainWorld.OnModsInit += RainWorldOnModsInitHook;
	}
    
    private void RainWorldOnModsInitHook(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    { 
        orig(self);        
        MachineConnector.SetRegisteredOI(PLUGIN_GUID, CPConfig.instance); 
    }

	private void ProgressHookCycleCompleted(On.WinState.orig_CycleCompleted orig, WinState self, RainWorldGame game)
	{
		// The game's own cycle update runs first, so its results are then overwritten with full
		// progress rather than the reverse.
		orig(self, game);
		foreach (string name in WinState.EndgameID.values.entries)
		{
			// The setting is GetTracker's second argument, so it decides what comes back for each
			// passage; a null result matches no case and is skipped.
			switch (self.GetTracker(new WinState.EndgameID(name), CPConfig.allwaysCompleteAll.Value))
			{
				case WinState.IntegerTracker t:
					t.progress = t.max;
					break;
				case WinState.FloatTracker t:
					t.progress = t.max;
					break;
				case WinState.BoolArrayTracker t:
					for (int i = 0; i < t.progress.Length; i++) t.progress[i] = true;
					break;
				case WinState.ListTracker t:
					// Adds the indices 0 up to totItemsToWin minus one, so five required items
					// give entries 0 through 4.
					for (int i = 0; i < t.totItemsToWin; i++) t.AddItemToList(i);
					break;
				// Runs only while the food quest setting is on, setting every slot of both the
				// overall and current-cycle arrays to 1.
				case WinState.GourFeastTracker t when CPConfig.completegourquest.Value:
					for (int i = 0; i < t.progress.Length; i++) t.progress[i] = t.currentCycleProgress[i] = 1;
					break;
			}
		}
	}
}
