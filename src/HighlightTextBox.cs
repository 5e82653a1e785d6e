using System.Windows.Forms;

namespace App.Highlighting
{
	/// <summary>
	/// Text box for patterns and sample text in the pattern dialogs.
	/// </summary>
	public class HighlightTextBox : RichTextBox
	{
	}
}
