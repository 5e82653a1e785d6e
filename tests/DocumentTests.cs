/*
 * Checks that SearchDocument and ReplaceDocument serialize with Json.NET under the keys asserted
 * below and read back with the same values. It also checks PatternTabPanel's marker handling on
 * the tab text.
 */
using App.Dialogs;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class DocumentTests
{
	[Fact]
	public void SearchDocumentKeepsItsKeysThroughJson()
	{
		SearchDocument document = new SearchDocument
		{
			Header = "session", Version = "1", FileType = FileKind.Search,
			Options = new RegexOptionSet { IgnoreCase = true, ExplicitCapture = true },
			Pattern = @"\d+", Input = "a1b22"
		};

		string text = JsonConvert.SerializeObject(document);
		JObject json = JObject.Parse(text);
		Assert.Equal(@"\d+", (string)json["regex"]);
		Assert.Equal("a1b22", (string)json["input"]);
		Assert.Equal("session", (string)json["header"]);
		// The options are written as a nested object with their own keys.
		Assert.True((bool)json["options"]["ignoreCase"]);

		SearchDocument read = JsonConvert.DeserializeObject<SearchDocument>(text);
		Assert.Equal("1", read.Version);
		Assert.Equal(FileKind.Search, read.FileType);
		Assert.True(read.Options.ExplicitCapture);
		// An option left unset comes back false.
		Assert.False(read.Options.MultiLine);
		Assert.Equal(@"\d+", read.Pattern);
	}

	[Fact]
	public void ReplaceDocumentKeepsItsKeysThroughJson()
	{
		ReplaceDocument document = new ReplaceDocument
		{
			Header = "session", Version = "1", FileType = FileKind.Replace,
			Options = new RegexOptionSet { SingleLine = true },
			Pattern = "a", Replacement = "b", Input = "aa"
		};

		string text = JsonConvert.SerializeObject(document);
		JObject json = JObject.Parse(text);
		Assert.Equal("b", (string)json["replace"]);
		Assert.Equal("a", (string)json["regex"]);
		// FileKind is written as a number, not a name. Replace is 1, the second member.
		Assert.Equal((int)FileKind.Replace, (int)json["fileType"]);

		ReplaceDocument read = JsonConvert.DeserializeObject<ReplaceDocument>(text);
		Assert.Equal(FileKind.Replace, read.FileType);
		Assert.True(read.Options.SingleLine);
		Assert.Equal("b", read.Replacement);
		Assert.Equal("aa", read.Input);
	}

	[Fact]
	public void SetModifiedAddsTheMarkerOnceAndRemovesEveryOne()
	{
		XtraTabPage page = new XtraTabPage { Text = "Search" };
		PatternTabPanel panel = new PatternTabPanel(new SearchDocument(), page, "Search");

		panel.SetModified(true);
		// A second call must not add a second marker.
		panel.SetModified(true);
		Assert.Equal("Search*", page.Text);
		Assert.True(panel.IsModified);

		// Markers in the middle and at the end must both go, leaving "Search".
		page.Text = "Se*arch*";
		panel.SetModified(false);
		Assert.Equal("Search", page.Text);
		Assert.False(panel.IsModified);
	}
}
