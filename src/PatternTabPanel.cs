/*
 * Provides the base control for a document shown in a tab page, holding the document, the tab
 * page, a modified flag, a display name and notes. Its load, save, refresh and state methods are
 * empty virtual hooks, and every capability property returns false until a subclass overrides it.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraTab;

namespace App.Dialogs
{
	internal class PatternTabPanel : UserControl
	{
		protected const RegexOptions DefaultOptions = RegexOptions.None;

		private DocumentBase document;
		private XtraTabPage tabPage;
		private bool isModified;
		private string displayName;
		private string notes;
		private System.ComponentModel.IContainer components;

		// Constructor
		public PatternTabPanel()
		{
			InitializeComponent();
		}

		// Constructor
		public PatternTabPanel(DocumentBase document, XtraTabPage tabPage, string displayName) : this()
		{
			// Only this constructor sets the tab page; SetModified reads TabPage, so panels built
			// with the parameterless constructor cannot use it.
			this.document = document;
			this.tabPage = tabPage;
			this.isModified = false;
			this.displayName = displayName;
			this.notes = string.Empty;
		}

		public virtual void LoadSettings() { }
		public virtual void LoadPreferences(Preferences preferences) { }
		public virtual void LoadSettingsFile(string path) { }
		public virtual void SaveSettings() { }
		public virtual void RefreshDisplayName() { }
		public virtual void RefreshNotes() { }
		public virtual void SaveSettingsFile(string path) { }
		public virtual void ResetState() { }
		public virtual void ValidateState() { }
		public virtual void ApplyState() { }

		protected DocumentBase Document
		{ get { return this.document; } }

		protected XtraTabPage TabPage
		{ get { return this.tabPage; } }

		public bool IsModified
		{ get { return this.isModified; } }

		public void SetModified(bool value)
		{
			this.isModified = value;

			if (value)
			{
				// The marker is appended only if the text does not already end with it, so
				// repeated calls leave one marker: Query becomes Query plus a single marker.
				if (!TabPage.Text.EndsWith(AppStrings.UnsavedChangesMarker()))
					TabPage.Text += AppStrings.UnsavedChangesMarker();
			}
			else
			{
				// Clearing removes every occurrence of the marker from the tab text, not just a
				// trailing one.
				TabPage.Text = TabPage.Text.Replace(AppStrings.UnsavedChangesMarker(), string.Empty);
			}
		}

		public string DisplayName
		{ get { return this.displayName; } }

		/// <summary>
		/// Only the field changes; nothing here updates the tab text.
		/// </summary>
		public void SetDisplayName(string value)
		{
			this.displayName = value;
		}

		public string Notes
		{ get { return this.notes; } }

		public void SetNotes(string value)
		{
			this.notes = value;
		}

		/// <summary>
		/// Whether the instance of this class can be saved
		/// </summary>
		public virtual bool CanSave
		{ get { return false; } }

		public virtual bool CanClose
		{ get { return false; } }

		public virtual bool CanUndo
		{ get { return false; } }

		public virtual bool CanPaste
		{ get { return false; } }

		public virtual bool CanRename
		{ get { return false; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// PatternTabPanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Transparent;
			Name = "Document";
			ResumeLayout(false);
		}
	}
}
