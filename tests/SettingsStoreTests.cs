/*
 * Checks the tooltip settings class over the stubbed host: saved values read back through a fresh
 * instance, unset or unconvertible stored strings leave the defaults, and the cache hands out one
 * instance until a save refreshes it. The stubs keep module settings and the cache in static state
 * for the whole test run, so each test uses its own module ids to keep earlier writes out.
 */
using CYVANIX.CYVANIXTooltip;
using DotNetNuke.Entities.Modules;
using Telerik.Web.UI;
using Xunit;

// The settings store as the module uses it, over the host's module settings and cache.
public class SettingsStoreTests
{
	[Fact]
	public void SavedValuesReadBackForThatModule()
	{
		CYVANIXTooltipSettings saved = new CYVANIXTooltipSettings(11);
		saved.CYVANIXTooltipClientIDs = new[] { "a", "b" };
		saved.AutoTooltipify = true;
		saved.EnableShadow = true;
		saved.RelativeTo = ToolTipRelativeDisplay.Element;
		saved.HideEvent = ToolTipHideEvent.ManualClose;
		saved.SaveSettings(11);

		CYVANIXTooltipSettings read = new CYVANIXTooltipSettings(11);
		Assert.Equal(new[] { "a", "b" }, read.CYVANIXTooltipClientIDs);
		Assert.True(read.AutoTooltipify);
		Assert.True(read.EnableShadow);
		Assert.Equal(ToolTipRelativeDisplay.Element, read.RelativeTo);
		Assert.Equal(ToolTipHideEvent.ManualClose, read.HideEvent);
	}

	[Fact]
	public void DefaultsHoldWhenNothingOrNothingConvertibleIsStored()
	{
		ModuleController store = new ModuleController();
		// "maybe" is no bool, "x" names no ToolTipRelativeDisplay member and "" is empty, so
		// module 21 must read the same defaults as module 20, which stores nothing at all.
		store.UpdateModuleSetting(21, "AutoTooltipify", "maybe");
		store.UpdateModuleSetting(21, "RelativeTo", "x");
		store.UpdateModuleSetting(21, "HideEvent", "");
		foreach (int moduleId in new[] { 20, 21 })
		{
			CYVANIXTooltipSettings read = new CYVANIXTooltipSettings(moduleId);
			Assert.Null(read.CYVANIXTooltipClientIDs);
			Assert.False(read.AutoTooltipify);
			Assert.False(read.EnableShadow);
			Assert.Equal(ToolTipRelativeDisplay.Mouse, read.RelativeTo);
			Assert.Equal(ToolTipHideEvent.Default, read.HideEvent);
		}
	}

	[Fact]
	public void CacheServesTheInstanceAndSaveRefreshesIt()
	{
		CYVANIXTooltipSettings first = new CYVANIXTooltipSettings().GetCYVANIXTooltipSettings(31);
		// A second lookup for module 31 must give back the very same object, which shows it came
		// from the cache rather than a fresh read of the settings.
		Assert.Same(first, new CYVANIXTooltipSettings().GetCYVANIXTooltipSettings(31));

		CYVANIXTooltipSettings changed = new CYVANIXTooltipSettings(31);
		changed.EnableShadow = true;
		changed.SaveSettings(31);
		// The save for module 31 must have replaced the cached instance, since the earlier cached
		// one still had EnableShadow false.
		Assert.True(new CYVANIXTooltipSettings().GetCYVANIXTooltipSettings(31).EnableShadow);
		Assert.Null(new CYVANIXTooltipSettings().GetCYVANIXTooltipSettings(0));
	}
}
