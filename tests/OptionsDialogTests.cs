/*
 * Shows EditorHost non-modally so its Load runs and the page fills its check boxes. The boxes are
 * then read or set by control name. One test checks that the boxes mirror Preferences. The other
 * clears them and clicks OK or Cancel.
 */
using System.Windows.Forms;
using App.Dialogs;
using App.Highlighting;
using Xunit;

public class OptionsDialogTests
{
	private static CheckBox Box(Form form, string name)
	{
		// searchAllChildren is true because the boxes sit inside the page, not directly on the
		// form. A missing name throws at [0].
		return (CheckBox)form.Controls.Find(name, true)[0];
	}

	[Fact]
	public void PageShowsThePreferencesWhenTheDialogLoads()
	{
		Preferences preferences = new Preferences();
		preferences.Appearance.Prompts.Save.Confirm = false;
		preferences.Appearance.Prompts.Successful.Show = false;

		using (EditorHost host = new EditorHost(preferences))
		{
			// Show raises Load, which calls LoadSettings.
			host.Show();
			Assert.False(Box(host, "cbConfirmSaveConfiguration").Checked);
			Assert.True(Box(host, "cbConfirmResetConfiguration").Checked);
			Assert.False(Box(host, "cbShowSaveConfigurationSuccessful").Checked);
		}
	}

	[Theory]
	[InlineData("okButton", false)]
	[InlineData("cancelButton", true)]
	public void OkSavesTheCheckBoxesAndCancelDoesNot(string button, bool kept)
	{
		Preferences preferences = new Preferences();

		using (EditorHost host = new EditorHost(preferences))
		{
			host.Show();
			Box(host, "cbConfirmSaveConfiguration").Checked = false;
			Box(host, "cbConfirmResetConfiguration").Checked = false;
			Box(host, "cbShowSaveConfigurationSuccessful").Checked = false;
			((Button)host.Controls.Find(button, true)[0]).PerformClick();
		}

		Assert.Equal(kept, preferences.Appearance.Prompts.Save.Confirm);
		Assert.Equal(kept, preferences.Appearance.Prompts.Reset.Confirm);
		Assert.Equal(kept, preferences.Appearance.Prompts.Successful.Show);
	}
}
