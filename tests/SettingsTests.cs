/*
 * Checks three settings types on their own: how a color setting renders as text, that cloning a
 * color or a layout yields separate objects, and that a color serializes with camel-case JSON
 * keys.
 */
using App.Dialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void ColorSettingShowsDefaultOrLowerCaseValueWithSuffix()
	{
		ColorSetting color = new ColorSetting { Value = "#FF0000", IsDefault = true, IsCustom = true };
		// IsDefault takes precedence over IsCustom, so the text is Default even though a custom
		// value is set.
		Assert.Equal("Default", color.ToString());

		color.IsDefault = false;
		// The display text lower-cases the value, while the stored Value keeps its case, as the
		// clone checks below confirm.
		Assert.Equal("#ff0000 (custom)", color.ToString());

		color.IsCustom = false;
		Assert.Equal("#ff0000", color.ToString());
	}

	[Fact]
	public void ColorSettingCloneIsIndependentAndKeepsJsonKeys()
	{
		ColorSetting color = new ColorSetting { Value = "#00FF00", IsDefault = false, IsCustom = true };
		ColorSetting copy = color.Clone();
		copy.Value = "#000000";
		copy.IsDefault = true;
		copy.IsCustom = false;
		Assert.Equal("#00FF00", color.Value);
		Assert.False(color.IsDefault);
		Assert.True(color.IsCustom);

		JObject json = JObject.Parse(JsonConvert.SerializeObject(color));
		Assert.Equal("#00FF00", (string)json["value"]);
		Assert.False((bool)json["isDefault"]);
		Assert.True((bool)json["isCustom"]);
	}

	[Fact]
	public void LayoutSettingsAlwaysHaveThreePartsAndCloneCopiesThem()
	{
		LayoutSettings layout = new LayoutSettings();
		LayoutSettings copy = layout.Clone();

		Assert.NotNull(copy.WindowSizePosition);
		Assert.NotNull(copy.Toolbar);
		Assert.NotNull(copy.Docking);
		Assert.NotSame(layout.WindowSizePosition, copy.WindowSizePosition);
		Assert.NotSame(layout.Toolbar, copy.Toolbar);
		Assert.NotSame(layout.Docking, copy.Docking);
	}
}
