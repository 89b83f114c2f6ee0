using BepInEx;
using System.Security.Permissions;
using static SlugcatStats;
using Expedition;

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
        // Marks passages complete at each cycle end.
        On.WinState.CycleCompleted += ProgressHookCycleCompleted;
        On.RainWorld.OnModsInit += RainWorldOnModsInitHook;
	}
    
    private void RainWorldOnModsInitHook(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    { 
        // The game's own mod setup runs first, then the settings page is registered under the
        // plugin id.
        orig(self);        
        MachineConnector.SetRegisteredOI(PLUGIN_GUID, CPConfig.instance); 
    }
}
