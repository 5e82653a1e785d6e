/*
 * Runs a dialog for creating or editing a named pattern entry with sample text, replacement text
 * and regex option checkboxes. A timer started on Load and stopped on FormClosing rechecks the
 * inputs on every tick. It enables the OK button only when the name and pattern are filled in and
 * the name does not clash with another entry in the collection.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Highlighting;

namespace App.Dialogs
{
	public class PatternEditorForm : Form
	{
		private PatternCollection patterns;
		/// <summary>
		/// Null means a new entry is being created; otherwise it is the entry being edited, whose
		/// own name is allowed.
		/// </summary>
		private PatternEntry entry;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox testTextGroup;
		private System.Windows.Forms.GroupBox substitutionGroup;
		private System.Windows.Forms.GroupBox optionsGroup;
		private System.Windows.Forms.Button acceptButton;
		private System.Windows.Forms.Button cancelButton;
		internal HighlightTextBox patternBox;
		internal System.Windows.Forms.TextBox replacementBox;
		internal System.Windows.Forms.CheckBox singleLineCheck;
		internal System.Windows.Forms.CheckBox multiLineCheck;
		internal System.Windows.Forms.CheckBox ignoreCaseCheck;
		internal System.Windows.Forms.CheckBox ignorePatternWhitespaceCheck;
		internal System.Windows.Forms.CheckBox explicitCaptureCheck;
		private System.Windows.Forms.GroupBox infoGroup;
		internal System.Windows.Forms.TextBox nameBox;
		private System.Windows.Forms.Timer checkInputsTimer;
		private System.Windows.Forms.GroupBox matchTextGroup;
		internal HighlightTextBox sampleBox;
		private System.Windows.Forms.ToolTip toolTip;

		// Constructor
		public PatternEditorForm()
		{
			this.InitializeComponent();
			// The option checkboxes show only the inline option letters i, m, s, n and x, so the
			// tooltips spell out their meaning.
			toolTip.SetToolTip(ignoreCaseCheck, "Ignore Case");
			toolTip.SetToolTip(multiLineCheck, "Multi Line");
			toolTip.SetToolTip(singleLineCheck, "Single Line");
			toolTip.SetToolTip(explicitCaptureCheck, "Explicit Capture");
			toolTip.SetToolTip(ignorePatternWhitespaceCheck, "Ignore Pattern Whitespace");
		}

		// Constructor
		internal PatternEditorForm(PatternCollection patterns) : this(patterns, null)
		{
		}

		// Constructor
		internal PatternEditorForm(PatternCollection patterns, PatternEntry entry) : this()
		{
			this.patterns = patterns;
			this.entry = entry;
		}

		private void PatternEditorForm_Load(object sender, EventArgs e)
		{
			checkInputsTimer.Start();
		}

		private void PatternEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			checkInputsTimer.Stop();
		}

		private void checkInputsTimer_Tick(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(nameBox.Text))
			{
				acceptButton.Enabled = false;
				return;
			}

			if (string.IsNullOrEmpty(patternBox.Text))
			{
				acceptButton.Enabled = false;
				return;
			}

			if (entry == null)
			{
				foreach (PatternEntry existing in patterns.Entries)
				{
					if (string.Compare(existing.Name, nameBox.Text, true) == 0)
					{
						acceptButton.Enabled = false;
						return;
					}
				}
			}
			else
			{
				// An unchanged name, compared ignoring case, skips the scan: editing Email and
				// typing EMAIL keeps OK enabled, while typing a name that matches a different
				// entry disables it.
				if (string.Compare(entry.Name, nameBox.Text, true) != 0)
				{
					foreach (PatternEntry existing in patterns.Entries)
					{
						if (string.Compare(existing.Name, nameBox.Text, true) == 0)
						{
							acceptButton.Enabled = false;
							return;
						}
					}
				}
			}

			acceptButton.Enabled = true;
		}

		private void PatternEditorForm_Shown(object sender, EventArgs e)
		{
			// Focus is set in Shown rather than Load because the control is not yet visible during
			// Load.
			nameBox.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			testTextGroup = new System.Windows.Forms.GroupBox();
			patternBox = new HighlightTextBox();
			substitutionGroup = new System.Windows.Forms.GroupBox();
			replacementBox = new System.Windows.Forms.TextBox();
			optionsGroup = new System.Windows.Forms.GroupBox();
			ignorePatternWhitespaceCheck = new System.Windows.Forms.CheckBox();
			explicitCaptureCheck = new System.Windows.Forms.CheckBox();
			singleLineCheck = new System.Windows.Forms.CheckBox();
			multiLineCheck = new System.Windows.Forms.CheckBox();
			ignoreCaseCheck = new System.Windows.Forms.CheckBox();
			acceptButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			infoGroup = new System.Windows.Forms.GroupBox();
			nameBox = new System.Windows.Forms.TextBox();
			checkInputsTimer = new System.Windows.Forms.Timer(components);
			matchTextGroup = new System.Windows.Forms.GroupBox();
			sampleBox = new HighlightTextBox();
			toolTip = new System.Windows.Forms.ToolTip(components);
			testTextGroup.SuspendLayout();
			substitutionGroup.SuspendLayout();
			optionsGroup.SuspendLayout();
			infoGroup.SuspendLayout();
			matchTextGroup.SuspendLayout();
			SuspendLayout();
			// 
			// gbTestText
			// 
			testTextGroup.Controls.Add(patternBox);
			testTextGroup.Location = new System.Drawing.Point(8, 64);
			testTextGroup.Name = "gbTestText";
			testTextGroup.Padding = new System.Windows.Forms.Padding(8);
			testTextGroup.Size = new System.Drawing.Size(352, 152);
			testTextGroup.TabIndex = 0;
			testTextGroup.TabStop = false;
			testTextGroup.Text = "Test text";
			// 
			// tstxtTestText
			// 
			patternBox.AcceptsTab = true;
			patternBox.DetectUrls = false;
			patternBox.Dock = System.Windows.Forms.DockStyle.Fill;
			patternBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			patternBox.Location = new System.Drawing.Point(8, 21);
			patternBox.Name = "tstxtTestText";
			patternBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			patternBox.Size = new System.Drawing.Size(336, 123);
			patternBox.TabIndex = 0;
			patternBox.Text = "";
			// 
			// gbSubstitution
			// 
			substitutionGroup.Controls.Add(replacementBox);
			substitutionGroup.Location = new System.Drawing.Point(8, 288);
			substitutionGroup.Name = "gbSubstitution";
			substitutionGroup.Padding = new System.Windows.Forms.Padding(8);
			substitutionGroup.Size = new System.Drawing.Size(712, 152);
			substitutionGroup.TabIndex = 1;
			substitutionGroup.TabStop = false;
			substitutionGroup.Text = "Substitution";
			// 
			// tstxtSubstitution
			// 
			replacementBox.Dock = System.Windows.Forms.DockStyle.Fill;
			replacementBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			replacementBox.Location = new System.Drawing.Point(8, 21);
			replacementBox.Multiline = true;
			replacementBox.Name = "tstxtSubstitution";
			replacementBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			replacementBox.Size = new System.Drawing.Size(696, 123);
			replacementBox.TabIndex = 0;
			// 
			// gbOptions
			// 
			optionsGroup.Controls.Add(ignorePatternWhitespaceCheck);
			optionsGroup.Controls.Add(explicitCaptureCheck);
			optionsGroup.Controls.Add(singleLineCheck);
			optionsGroup.Controls.Add(multiLineCheck);
			optionsGroup.Controls.Add(ignoreCaseCheck);
			optionsGroup.Location = new System.Drawing.Point(8, 224);
			optionsGroup.Name = "gbOptions";
			optionsGroup.Size = new System.Drawing.Size(712, 56);
			optionsGroup.TabIndex = 2;
			optionsGroup.TabStop = false;
			optionsGroup.Text = "Options";
			// 
			// chkIgnorePatternWhitespace
			// 
			ignorePatternWhitespaceCheck.AutoSize = true;
			ignorePatternWhitespaceCheck.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ignorePatternWhitespaceCheck.Location = new System.Drawing.Point(168, 24);
			ignorePatternWhitespaceCheck.Name = "chkIgnorePatternWhitespace";
			ignorePatternWhitespaceCheck.Size = new System.Drawing.Size(35, 20);
			ignorePatternWhitespaceCheck.TabIndex = 4;
			ignorePatternWhitespaceCheck.Text = "x";
			ignorePatternWhitespaceCheck.UseVisualStyleBackColor = true;
			// 
			// chkExplicitCapture
			// 
			explicitCaptureCheck.AutoSize = true;
			explicitCaptureCheck.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			explicitCaptureCheck.Location = new System.Drawing.Point(128, 24);
			explicitCaptureCheck.Name = "chkExplicitCapture";
			explicitCaptureCheck.Size = new System.Drawing.Size(35, 20);
			explicitCaptureCheck.TabIndex = 3;
			explicitCaptureCheck.Text = "n";
			explicitCaptureCheck.UseVisualStyleBackColor = true;
			// 
			// chkSingleLine
			// 
			singleLineCheck.AutoSize = true;
			singleLineCheck.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			singleLineCheck.Location = new System.Drawing.Point(88, 24);
			singleLineCheck.Name = "chkSingleLine";
			singleLineCheck.Size = new System.Drawing.Size(35, 20);
			singleLineCheck.TabIndex = 2;
			singleLineCheck.Text = "s";
			singleLineCheck.UseVisualStyleBackColor = true;
			// 
			// chkMultiLine
			// 
			multiLineCheck.AutoSize = true;
			multiLineCheck.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			multiLineCheck.Location = new System.Drawing.Point(48, 24);
			multiLineCheck.Name = "chkMultiLine";
			multiLineCheck.Size = new System.Drawing.Size(35, 20);
			multiLineCheck.TabIndex = 1;
			multiLineCheck.Text = "m";
			multiLineCheck.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreCase
			// 
			ignoreCaseCheck.AutoSize = true;
			ignoreCaseCheck.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ignoreCaseCheck.Location = new System.Drawing.Point(8, 24);
			ignoreCaseCheck.Name = "chkIgnoreCase";
			ignoreCaseCheck.Size = new System.Drawing.Size(35, 20);
			ignoreCaseCheck.TabIndex = 0;
			ignoreCaseCheck.Text = "i";
			ignoreCaseCheck.UseVisualStyleBackColor = true;
			// 
			// btnAccept
			// 
			acceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			acceptButton.Image = Icons.Tick();
			acceptButton.Location = new System.Drawing.Point(560, 448);
			acceptButton.Name = "btnAccept";
			acceptButton.Size = new System.Drawing.Size(75, 23);
			acceptButton.TabIndex = 3;
			acceptButton.Text = "OK";
			acceptButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			acceptButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			acceptButton.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Image = Icons.Cross();
			cancelButton.Location = new System.Drawing.Point(640, 448);
			cancelButton.Name = "btnCancel";
			cancelButton.Size = new System.Drawing.Size(75, 23);
			cancelButton.TabIndex = 4;
			cancelButton.Text = "Cancel";
			cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			cancelButton.UseVisualStyleBackColor = true;
			// 
			// gbRegexInfo
			// 
			infoGroup.Controls.Add(nameBox);
			infoGroup.Location = new System.Drawing.Point(8, 8);
			infoGroup.Name = "gbRegexInfo";
			infoGroup.Padding = new System.Windows.Forms.Padding(8);
			infoGroup.Size = new System.Drawing.Size(712, 48);
			infoGroup.TabIndex = 5;
			infoGroup.TabStop = false;
			infoGroup.Text = "Regex info";
			// 
			// tstxtDisplayName
			// 
			nameBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			nameBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			nameBox.Location = new System.Drawing.Point(8, 17);
			nameBox.Name = "tstxtDisplayName";
			nameBox.Size = new System.Drawing.Size(696, 23);
			nameBox.TabIndex = 0;
			// 
			// tmCheckInputs
			// 
			checkInputsTimer.Tick += new System.EventHandler(this.checkInputsTimer_Tick);
			// 
			// gbMatchText
			// 
			matchTextGroup.Controls.Add(sampleBox);
			matchTextGroup.Location = new System.Drawing.Point(368, 64);
			matchTextGroup.Name = "gbMatchText";
			matchTextGroup.Padding = new System.Windows.Forms.Padding(8);
			matchTextGroup.Size = new System.Drawing.Size(352, 152);
			matchTextGroup.TabIndex = 6;
			matchTextGroup.TabStop = false;
			matchTextGroup.Text = "Match text";
			// 
			// tstxtMatchText
			// 
			sampleBox.AcceptsTab = true;
			sampleBox.DetectUrls = false;
			sampleBox.Dock = System.Windows.Forms.DockStyle.Fill;
			sampleBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			sampleBox.Location = new System.Drawing.Point(8, 21);
			sampleBox.Name = "tstxtMatchText";
			sampleBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			sampleBox.Size = new System.Drawing.Size(336, 123);
			sampleBox.TabIndex = 0;
			sampleBox.Text = "";
			// 
			// frmTestRegex
			// 
			AcceptButton = acceptButton;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new System.Drawing.Size(729, 483);
			Controls.Add(matchTextGroup);
			Controls.Add(infoGroup);
			Controls.Add(cancelButton);
			Controls.Add(acceptButton);
			Controls.Add(optionsGroup);
			Controls.Add(substitutionGroup);
			Controls.Add(testTextGroup);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmTestRegex";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Test Expression";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PatternEditorForm_FormClosing);
			Load += new System.EventHandler(this.PatternEditorForm_Load);
			Shown += new System.EventHandler(this.PatternEditorForm_Shown);
			testTextGroup.ResumeLayout(false);
			substitutionGroup.ResumeLayout(false);
			substitutionGroup.PerformLayout();
			optionsGroup.ResumeLayout(false);
			optionsGroup.PerformLayout();
			infoGroup.ResumeLayout(false);
			infoGroup.PerformLayout();
			matchTextGroup.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
