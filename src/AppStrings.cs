/// <summary>
/// The program's strings. The readable ones give their text; the hidden ones are the program's
/// own and are not decoded here: those a job needs a value from give one of the project's own
/// making, and the rest give an empty string.
/// </summary>
internal static class AppStrings
{
	/// <summary>
	/// The words "Default" and " (custom)" are likely meant to be joined. The suffix starts with a
	/// space, so appending it gives "Default (custom)".
	/// </summary>
	public static string Default() { return "Default"; }
	public static string CustomSuffix() { return " (custom)"; }
	/// <summary>
	/// DocumentTests expects a modified tab's text to end in this same character, as in "Search*".
	/// </summary>
	public static string UnsavedChangesMarker() { return "*"; }
	public static string Prompts() { return "Prompts"; }
	public static string RegularExpressionDesigner() { return "Regular Expression Designer"; }
	public static string ReplacementDesigner() { return "Replacement Designer"; }
	public static string RegularExpressionTester() { return "Regular Expression Tester"; }
	public static string NewWindow() { return "New Window"; }
	/// <summary>
	/// "/new" is a prefix of the next two switches, so only an exact comparison tells it apart from
	/// them.
	/// </summary>
	public static string NewWindowArgument() { return "/new"; }
	public static string NewWindowReplacementsArgument() { return "/newreplacements"; }
	public static string NewWindowTesterArgument() { return "/newtester"; }
	public static string bav() { return "2026-12-13"; }
	/// <summary>
	/// This is a .NET custom date format string. It gives a four-digit year, then a two-digit month
	/// and day, joined by hyphens.
	/// </summary>
	public static string baw() { return "yyyy-MM-dd"; }
	/// <summary>
	/// This is a command-line switch of the same slash form as the new-window switches above.
	/// </summary>
	public static string bax() { return "/portable"; }
	public static string bay() { return "/debug"; }
	public static string ayh() { return "@key"; }
	public static string azr() { return "SELECT options FROM patterns WHERE key = @key"; }
	/// <summary>
	/// From here to the end, each method returns string.Empty, never null.
	/// </summary>
	public static string ahy() { return string.Empty; }
	public static string ajq() { return string.Empty; }
	public static string ajy() { return string.Empty; }
	public static string aka() { return string.Empty; }
	public static string akb() { return string.Empty; }
	public static string ake() { return string.Empty; }
	public static string akh() { return string.Empty; }
	public static string akk() { return string.Empty; }
	public static string alr() { return string.Empty; }
	public static string als() { return string.Empty; }
	public static string alt() { return string.Empty; }
	public static string alu() { return string.Empty; }
	public static string alv() { return string.Empty; }
	public static string alw() { return string.Empty; }
	public static string alx() { return string.Empty; }
	public static string aly() { return string.Empty; }
	public static string alz() { return string.Empty; }
	public static string ama() { return string.Empty; }
	public static string amb() { return string.Empty; }
	public static string amc() { return string.Empty; }
	public static string amd() { return string.Empty; }
	public static string ame() { return string.Empty; }
	public static string amf() { return string.Empty; }
	public static string amg() { return string.Empty; }
	public static string amh() { return string.Empty; }
	public static string ami() { return string.Empty; }
	public static string amj() { return string.Empty; }
	public static string anx() { return string.Empty; }
	public static string any() { return string.Empty; }
}
