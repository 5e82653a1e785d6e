/*
 * Tests PatternFlagsStore against a real SQLite file: setting and clearing single flags, mapping
 * to RegexOptions, copying, surviving a reopen, and an entry with no row. xUnit makes a new
 * instance for each test, so each gets its own file, and Dispose deletes it afterwards.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using App.Dialogs;
using Xunit;

public class PatternStoreTests : IDisposable
{
	/// <summary>
	/// A GUID name keeps each test's file apart from the others and from earlier runs.
	/// </summary>
	private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

	public void Dispose()
	{
		File.Delete(path);
	}

	[Fact]
	public void EachOptionIsSetAndClearedAloneInTheDatabase()
	{
		// Add inserts the row, so the store has a row to update.
		PatternFlagsStore store = new PatternFlagsStore(new PatternCollection(path).Add("Digits", @"\d+", "#"));
		store.SetIgnoreCase(true);
		store.SetMultiLine(true);
		store.SetSingleLine(true);
		store.SetExplicitCapture(true);
		store.SetIgnorePatternWhitespace(true);
		Assert.True(store.IsIgnoreCase() && store.IsMultiLine() && store.IsSingleLine() && store.IsExplicitCapture() && store.IsIgnorePatternWhitespace());

		// Flags are cleared one at a time while the rest must stay set. This shows that each
		// setter changes only its own bit.
		store.SetIgnoreCase(false);
		Assert.False(store.IsIgnoreCase());
		Assert.True(store.IsMultiLine() && store.IsSingleLine() && store.IsExplicitCapture() && store.IsIgnorePatternWhitespace());
		store.SetMultiLine(false);
		Assert.False(store.IsMultiLine());
		Assert.True(store.IsSingleLine() && store.IsExplicitCapture() && store.IsIgnorePatternWhitespace());
		store.SetSingleLine(false);
		Assert.False(store.IsSingleLine());
		Assert.True(store.IsExplicitCapture() && store.IsIgnorePatternWhitespace());
		store.SetExplicitCapture(false);
		Assert.False(store.IsExplicitCapture());
		Assert.True(store.IsIgnorePatternWhitespace());
		store.SetIgnorePatternWhitespace(false);
		Assert.Equal(RegexOptions.None, store.ToRegexOptions());
	}

	[Fact]
	public void ToRegexOptionsMapsEveryFlag()
	{
		PatternFlagsStore store = new PatternFlagsStore(new PatternCollection(path).Add("Digits", @"\d+", "#"));
		// The two enums use different numbers. SingleLine is 4 in OptionFlags but Singleline is 16
		// in RegexOptions, and IgnorePatternWhitespace is 16 against 32. The mapping therefore
		// cannot be a plain cast.
		var pairs = new[] {
			Tuple.Create(OptionFlags.IgnoreCase, RegexOptions.IgnoreCase),
			Tuple.Create(OptionFlags.MultiLine, RegexOptions.Multiline),
			Tuple.Create(OptionFlags.SingleLine, RegexOptions.Singleline),
			Tuple.Create(OptionFlags.ExplicitCapture, RegexOptions.ExplicitCapture),
			Tuple.Create(OptionFlags.IgnorePatternWhitespace, RegexOptions.IgnorePatternWhitespace) };

		foreach (var pair in pairs)
		{
			// SetFlags replaces the whole set, so each pass expects exactly one option.
			store.SetFlags(pair.Item1);
			Assert.Equal(pair.Item2, store.ToRegexOptions());
		}
	}

	[Fact]
	public void CopyOptionsFromCopiesAllFive()
	{
		PatternCollection patterns = new PatternCollection(path);
		PatternFlagsStore source = new PatternFlagsStore(patterns.Add("Digits", @"\d+", "#"));
		PatternFlagsStore target = new PatternFlagsStore(patterns.Add("Words", @"\w+", "$0"));
		// All five flags together are 1 + 2 + 4 + 8 + 16 = 31.
		source.SetFlags(OptionFlags.IgnoreCase | OptionFlags.MultiLine | OptionFlags.SingleLine | OptionFlags.ExplicitCapture | OptionFlags.IgnorePatternWhitespace);

		target.CopyOptionsFrom(source);

		Assert.Equal(RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.ExplicitCapture | RegexOptions.IgnorePatternWhitespace, target.ToRegexOptions());
	}

	[Fact]
	public void AddedAndUpdatedEntriesAreThereWhenTheFileIsOpenedAgain()
	{
		PatternCollection patterns = new PatternCollection(path);
		PatternEntry entry = patterns.Add("Digits", @"\d+", "#");
		new PatternFlagsStore(entry).SetFlags(OptionFlags.IgnoreCase | OptionFlags.ExplicitCapture);
		patterns.Add("Words", @"\w+", "$0");
		// Renaming changes the row key from "digits" to "numbers". The flags set before the rename
		// must still be found under the new key.
		patterns.Update(entry, "Numbers", @"[0-9]+", "n");

		// A new collection reads its rows from the file, not from the earlier object's list.
		PatternCollection reopened = new PatternCollection(path);

		Assert.Equal(2, reopened.Entries.Count);
		// Find returns null when no name matches, and the next line would then throw.
		PatternEntry read = reopened.Entries.Find(e => e.Name == "Numbers");
		Assert.Equal("[0-9]+", read.Pattern);
		Assert.Equal("n", read.Replacement);
		Assert.Equal(RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture, new PatternFlagsStore(read).ToRegexOptions());
	}

	[Fact]
	public void EntryWithoutARowReadsAsNoOptions()
	{
		PatternCollection patterns = new PatternCollection(path);
		// This entry is built directly and never added, so no row has its key. The store must read
		// that as no flags.
		PatternFlagsStore store = new PatternFlagsStore(new PatternEntry(patterns, "Missing", "x", "y"));

		Assert.False(store.IsIgnoreCase());
		Assert.Equal(RegexOptions.None, store.ToRegexOptions());
	}
}
