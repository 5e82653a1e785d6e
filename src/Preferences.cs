namespace App.Dialogs
{
	/// <summary>
	/// The preferences that the options pages load and save. Every prompt is on at first.
	/// </summary>
	public class Preferences
	{
		public AppearancePreferences Appearance { get; } = new AppearancePreferences();
	}

	public class AppearancePreferences
	{
		public PromptPreferences Prompts { get; } = new PromptPreferences();
	}

	public class PromptPreferences
	{
		public ConfirmPrompt Save { get; } = new ConfirmPrompt();
		public ConfirmPrompt Reset { get; } = new ConfirmPrompt();
		public ShowPrompt Successful { get; } = new ShowPrompt();
	}

	public class ConfirmPrompt
	{
		public bool Confirm { get; set; } = true;
	}

	public class ShowPrompt
	{
		public bool Show { get; set; } = true;
	}
}
