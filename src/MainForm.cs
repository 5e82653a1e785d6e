/*
 * Lists a PatternCollection's entries by name and edits them through a modal PatternEditorForm. On
 * OK, both Add and Edit first write the name, pattern and replacement through the collection. They
 * then turn the five check boxes into OptionFlags and store them with a PatternFlagsStore for that
 * entry. Last, they refill the list. One Preferences object lives as long as the form and goes to
 * every options dialog, so its changes carry from one opening to the next.
 */
using System;
using System.Windows.Forms;
using App.Dialogs;
using App.Highlighting;

namespace App
{
	/// <summary>
	/// The main window: the saved patterns by name, and the menu that adds and edits them and
	/// opens the options and about dialogs.
	/// </summary>
	internal class MainForm : Form
	{
		private PatternCollection patterns;
		private Preferences preferences = new Preferences();
		private MenuStrip menu;
		private ToolStripMenuItem patternsMenu;
		private ToolStripMenuItem addMenuItem;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem toolsMenu;
		private ToolStripMenuItem optionsMenuItem;
		private ToolStripMenuItem helpMenu;
		private ToolStripMenuItem aboutMenuItem;
		private ListBox patternList;

		// Constructor
		public MainForm(PatternCollection patterns)
		{
			this.patterns = patterns;
			InitializeComponent();
			// This must follow InitializeComponent, which creates patternList.
			RefreshPatternList();
		}

		private void RefreshPatternList()
		{
			// The list is cleared and refilled, so it follows the order of patterns.Entries.
			// DisplayMember "Name" shows each entry's Name.
			patternList.Items.Clear();
			foreach (PatternEntry entry in patterns.Entries)
				patternList.Items.Add(entry);
		}

		private void addMenuItem_Click(object sender, EventArgs e)
		{
			using (PatternEditorForm dialog = new PatternEditorForm(patterns))
			{
				// Any result other than OK leaves the collection and the database untouched.
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				PatternEntry entry = patterns.Add(dialog.nameBox.Text, dialog.patternBox.Text, dialog.replacementBox.Text);
				// The row must exist before its flags are written, so Add comes first.
				new PatternFlagsStore(entry).SetFlags(ReadFlags(dialog));
				RefreshPatternList();
			}
		}

		private void editMenuItem_Click(object sender, EventArgs e)
		{
			PatternEntry entry = patternList.SelectedItem as PatternEntry;
			// SelectedItem is null when nothing is selected, and then Edit does nothing.
			if (entry == null)
				return;

			PatternFlagsStore store = new PatternFlagsStore(entry);
			using (PatternEditorForm dialog = new PatternEditorForm(patterns, entry))
			{
				// The dialog is filled from the entry and its stored flags before it is shown.
				dialog.nameBox.Text = entry.Name;
				dialog.patternBox.Text = entry.Pattern;
				dialog.replacementBox.Text = entry.Replacement;
				dialog.ignoreCaseCheck.Checked = store.IsIgnoreCase();
				dialog.multiLineCheck.Checked = store.IsMultiLine();
				dialog.singleLineCheck.Checked = store.IsSingleLine();
				dialog.explicitCaptureCheck.Checked = store.IsExplicitCapture();
				dialog.ignorePatternWhitespaceCheck.Checked = store.IsIgnorePatternWhitespace();

				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				// The row is rewritten before the flags, as in Add.
				patterns.Update(entry, dialog.nameBox.Text, dialog.patternBox.Text, dialog.replacementBox.Text);
				store.SetFlags(ReadFlags(dialog));
				RefreshPatternList();
			}
		}

		private static OptionFlags ReadFlags(PatternEditorForm dialog)
		{
			// For example, checking ignore case and explicit capture gives 1 | 8 = 9.
			OptionFlags flags = OptionFlags.None;
			if (dialog.ignoreCaseCheck.Checked)
				flags |= OptionFlags.IgnoreCase;
			if (dialog.multiLineCheck.Checked)
				flags |= OptionFlags.MultiLine;
			if (dialog.singleLineCheck.Checked)
				flags |= OptionFlags.SingleLine;
			if (dialog.explicitCaptureCheck.Checked)
				flags |= OptionFlags.ExplicitCapture;
			if (dialog.ignorePatternWhitespaceCheck.Checked)
				flags |= OptionFlags.IgnorePatternWhitespace;
			return flags;
		}

		private void optionsMenuItem_Click(object sender, EventArgs e)
		{
			// The same preferences instance is passed on every opening.
			using (EditorHost host = new EditorHost(preferences))
				host.ShowDialog(this);
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			using (AboutForm about = new AboutForm())
				about.ShowDialog(this);
		}

		private void InitializeComponent()
		{
			this.menu = new System.Windows.Forms.MenuStrip();
			this.patternsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.patternList = new System.Windows.Forms.ListBox();
			this.menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// menu
			// 
			this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.patternsMenu, this.toolsMenu, this.helpMenu });
			this.menu.Location = new System.Drawing.Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new System.Drawing.Size(480, 24);
			this.menu.TabIndex = 0;
			// 
			// patternsMenu
			// 
			this.patternsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.addMenuItem, this.editMenuItem });
			this.patternsMenu.Name = "patternsMenu";
			this.patternsMenu.Text = "&Patterns";
			// 
			// addMenuItem
			// 
			this.addMenuItem.Name = "addMenuItem";
			this.addMenuItem.Text = "&Add...";
			this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
			// 
			// editMenuItem
			// 
			this.editMenuItem.Name = "editMenuItem";
			this.editMenuItem.Text = "&Edit...";
			this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
			// 
			// toolsMenu
			// 
			this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.optionsMenuItem });
			this.toolsMenu.Name = "toolsMenu";
			this.toolsMenu.Text = "&Tools";
			// 
			// optionsMenuItem
			// 
			this.optionsMenuItem.Name = "optionsMenuItem";
			this.optionsMenuItem.Text = "&Options...";
			this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.aboutMenuItem });
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Text = "&Help";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Text = "&About...";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// patternList
			// 
			this.patternList.DisplayMember = "Name";
			this.patternList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.patternList.IntegralHeight = false;
			this.patternList.Name = "patternList";
			this.patternList.TabIndex = 1;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.patternList);
			this.Controls.Add(this.menu);
			this.MainMenuStrip = this.menu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Saved Patterns";
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
