/*
 * Tests startup state and two pattern dialogs: command-line switch matching, the shared count
 * table, the build date, OK-button enabling, and the About form's version text. Each test instance
 * gets its own temporary database path, which Dispose deletes. The dialogs are built and driven
 * through reflection on their non-public members.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using Xunit;

public class StartTests : IDisposable
{
	/// <summary>
	/// A new file name for each test instance keeps PatternCollection data from carrying over
	/// between theory cases.
	/// </summary>
	private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

	public void Dispose()
	{
		File.Delete(path);
	}

	[Fact]
	public void InitializeMatchesSwitchesIgnoringCase()
	{
		// A switch with a suffix, or one without a slash, leaves both flags false.
		ApplicationState.Initialize(new[] { "/portable.x", "debug", "/new" });
		Assert.False(ApplicationState.ReadPortable());
		Assert.False(ApplicationState.ReadDebug());

		ApplicationState.Initialize(new[] { "/PORTABLE", "/Debug" });
		Assert.True(ApplicationState.ReadPortable());
		Assert.True(ApplicationState.ReadDebug());

		ApplicationState.ReadKnownCounts()["patterns"] = 3;
		// Every read returns the same dictionary instance, so a write is still there on the next
		// call.
		Assert.Same(ApplicationState.ReadKnownCounts(), ApplicationState.ReadKnownCounts());
		Assert.Equal(3, ApplicationState.ReadKnownCounts()["patterns"]);
	}

	[Fact]
	public void ReadBuildDateGivesTheBuildDate()
	{
		Assert.Equal(new DateTime(2026, 12, 13), ApplicationState.ReadBuildDate());
	}

	private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

	private static T Field<T>(Form form, string name)
	{
		return (T)form.GetType().GetField(name, Members).GetValue(form);
	}

	[Theory]
	[InlineData(typeof(PatternEditorForm), "checkInputsTimer_Tick", "acceptButton")]
	[InlineData(typeof(PatternEditDialog), "ValidateInput", "okButton")]
	public void OkIsEnabledOnlyForANameAndPatternWithAFreeName(Type type, string tick, string button)
	{
		PatternCollection patterns = new PatternCollection(path);
		PatternEntry digits = patterns.Add("Digits", @"\d+", "#");
		patterns.Add("Words", @"\w+", "$0");

		Func<PatternEntry, string, string, bool> okEnabled = (entry, name, pattern) =>
		{
			// A null entry calls the one-argument constructor; otherwise the entry is passed as a
			// second argument.
			object[] arguments = entry == null ? new object[] { patterns } : new object[] { patterns, entry };
			using (Form form = (Form)Activator.CreateInstance(type, Members, null, arguments, null))
			{
				Field<TextBox>(form, "nameBox").Text = name;
				Field<Control>(form, "patternBox").Text = pattern;
				type.GetMethod(tick, Members).Invoke(form, new object[] { null, EventArgs.Empty });
				return Field<Button>(form, button).Enabled;
			}
		};

		Assert.False(okEnabled(null, "", @"\d"));
		Assert.False(okEnabled(null, "Letters", ""));
		// Name clashes ignore case, so DIGITS collides with the existing Digits.
		Assert.False(okEnabled(null, "DIGITS", @"\d"));
		Assert.True(okEnabled(null, "Letters", @"\d"));
		// An edited entry may keep its own name in any case, but it may not take another entry's
		// name.
		Assert.True(okEnabled(digits, "dIGITS", @"\d"));
		Assert.False(okEnabled(digits, "words", @"\d"));
	}

	[Fact]
	public void AboutShowsTheVersionOnceLoaded()
	{
		using (AboutForm about = new AboutForm())
		{
			about.Show();
			Assert.Contains(typeof(AboutForm).Assembly.GetName().Version.ToString(), about.Controls.Find("lbApplicationNameVersion", true)[0].Text);
		}
	}
}
