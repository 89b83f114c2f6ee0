/*
 * Defines the mod's options screen and two boolean settings kept in static fields, so other code
 * can read them without holding an instance. Initialize builds a single tab with a title label and
 * two checkboxes, each placed beside its own text label.
 */
using Menu.Remix.MixedUI;

namespace Complete_Passages;

public class CPConfig : OptionInterface
{
	public CPConfig()
	{

	}
	/// <summary>
	/// Must stay above the two Configurable fields, because static initializers run top to bottom
	/// and the Bind calls go through this instance's config.
	/// </summary>
	public static CPConfig instance = new CPConfig();
	public static Configurable<bool> allwaysCompleteAll = instance.config.Bind("allwaysCompleteAll", false);
	public static Configurable<bool> completegourquest = instance.config.Bind("completegourquest", true);

	public override void Initialize()
	{
		base.Initialize();
		this.Tabs = new OpTab[1];
		this.Tabs[0] = new OpTab(this, "Option");
		this.Tabs[0].AddItems(new UIelement[]
		{
			new OpLabel(50f,580f, "Ugliest menu ever"),
		});
		// Each checkbox sits at x 100 with its label at x 150 on the same y; the second pair sits
		// 50 units lower, at 400 instead of 450.
		OpCheckBox
			opc1 = new OpCheckBox(allwaysCompleteAll, 100f, 450f)
			{
				description = "completes all passages regardless of Slugcat"
			};
		this.Tabs[0].AddItems(new UIelement[]
		{
			opc1,
		});
		this.Tabs[0].AddItems(new UIelement[]
		{
			new OpLabel(150f,450f, "Allawys complete all passages regardless of Slugcat"),
		});


		OpCheckBox
			opc2 = new OpCheckBox(completegourquest, 100f, 400f)
			{
				description = "completes food quest"
			};
		this.Tabs[0].AddItems(new UIelement[]
		{
			opc2,
		});
		this.Tabs[0].AddItems(new UIelement[]
		{
			new OpLabel(150f,400f, "completes food quest"),
		});
	}

    public override void Update()
	{
		base.Update();
	}
}
