/*
 * A fixed-size dialog for a named regular expression, its replacement text and five regex option
 * checkboxes. Loading the form starts a timer, and closing it stops the timer. Each tick re-checks
 * the inputs and enables OK only when the name and pattern are non-empty and the name does not
 * clash with an existing entry. The controls are internal so their values can be read outside the
 * class, and OK and Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.Text.RegularExpressions;
using App.Highlighting;

namespace App.Dialogs
{
    public class PatternEditDialog : Form
    {
        /// <summary>
        /// The tooltips are set after InitializeComponent because the checkboxes don't exist before
        /// it runs.
        /// </summary>
        public PatternEditDialog()
        {
            this.InitializeComponent();
            this.toolTip.SetToolTip(this.ignoreCaseCheck, "Ignore Case");
            this.toolTip.SetToolTip(this.multiLineCheck, "Multi Line");
            this.toolTip.SetToolTip(this.singleLineCheck, "Single Line");
            this.toolTip.SetToolTip(this.explicitCaptureCheck, "Explicit Capture");
            this.toolTip.SetToolTip(this.ignorePatternWhitespaceCheck, "Ignore Pattern Whitespace");
        }

        /// <summary>
        /// Add mode: the entry stays null, so any existing name blocks OK.
        /// </summary>
        internal PatternEditDialog(PatternCollection patterns)
            : this()
    {
        this.patterns = patterns;
        }

        /// <summary>
        /// Edit mode: the entry's own current name, in any letter case, passes validation.
        /// </summary>
        internal PatternEditDialog(PatternCollection patterns, PatternEntry entry)
            : this()
    {
        this.patterns = patterns;
        this.entry = entry;
        }

        /// <summary>
        /// The components container owns the timer and tooltip, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.patternGroup = new System.Windows.Forms.GroupBox();
        this.patternBox = new HighlightTextBox();
        this.replacementGroup = new System.Windows.Forms.GroupBox();
        this.replacementBox = new System.Windows.Forms.TextBox();
        this.optionsGroup = new System.Windows.Forms.GroupBox();
        this.ignorePatternWhitespaceCheck = new System.Windows.Forms.CheckBox();
        this.explicitCaptureCheck = new System.Windows.Forms.CheckBox();
        this.singleLineCheck = new System.Windows.Forms.CheckBox();
        this.multiLineCheck = new System.Windows.Forms.CheckBox();
        this.ignoreCaseCheck = new System.Windows.Forms.CheckBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.nameGroup = new System.Windows.Forms.GroupBox();
        this.nameBox = new System.Windows.Forms.TextBox();
        this.validationTimer = new System.Windows.Forms.Timer(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.patternGroup.SuspendLayout();
        this.replacementGroup.SuspendLayout();
        this.optionsGroup.SuspendLayout();
        this.nameGroup.SuspendLayout();
        this.SuspendLayout();
        //
        //GroupBox1
        //
        this.patternGroup.Controls.Add(this.patternBox);
        this.patternGroup.Location = new System.Drawing.Point(8, 64);
        this.patternGroup.Name = global::AppStrings.alr();
        this.patternGroup.Padding = new System.Windows.Forms.Padding(8);
        this.patternGroup.Size = new System.Drawing.Size(424, 152);
        this.patternGroup.TabIndex = 0;
        this.patternGroup.TabStop = false;
        this.patternGroup.Text = global::AppStrings.als();
        //
        //RichTextBoxPatternInput
        //
        this.patternBox.AcceptsTab = true;
        this.patternBox.DetectUrls = false;
        this.patternBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.patternBox.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.patternBox.Location = new System.Drawing.Point(8, 21);
        this.patternBox.Name = global::AppStrings.alt();
        this.patternBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
        this.patternBox.Size = new System.Drawing.Size(408, 123);
        this.patternBox.TabIndex = 0;
        this.patternBox.Text = global::AppStrings.ajq();
        //
        //GroupBox2
        //
        this.replacementGroup.Controls.Add(this.replacementBox);
        this.replacementGroup.Location = new System.Drawing.Point(8, 288);
        this.replacementGroup.Name = global::AppStrings.alu();
        this.replacementGroup.Padding = new System.Windows.Forms.Padding(8);
        this.replacementGroup.Size = new System.Drawing.Size(424, 152);
        this.replacementGroup.TabIndex = 1;
        this.replacementGroup.TabStop = false;
        this.replacementGroup.Text = global::AppStrings.alv();
        //
        //TextBoxReplacementInput
        //
        this.replacementBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.replacementBox.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.replacementBox.Location = new System.Drawing.Point(8, 21);
        this.replacementBox.Multiline = true;
        this.replacementBox.Name = global::AppStrings.alw();
        this.replacementBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.replacementBox.Size = new System.Drawing.Size(408, 123);
        this.replacementBox.TabIndex = 0;
        //
        //GroupBox3
        //
        this.optionsGroup.Controls.Add(this.ignorePatternWhitespaceCheck);
        this.optionsGroup.Controls.Add(this.explicitCaptureCheck);
        this.optionsGroup.Controls.Add(this.singleLineCheck);
        this.optionsGroup.Controls.Add(this.multiLineCheck);
        this.optionsGroup.Controls.Add(this.ignoreCaseCheck);
        this.optionsGroup.Location = new System.Drawing.Point(8, 224);
        this.optionsGroup.Name = global::AppStrings.alx();
        this.optionsGroup.Size = new System.Drawing.Size(424, 56);
        this.optionsGroup.TabIndex = 2;
        this.optionsGroup.TabStop = false;
        this.optionsGroup.Text = global::AppStrings.aly();
        //
        //CheckBoxIgnorePatternWhitespace
        //
        this.ignorePatternWhitespaceCheck.AutoSize = true;
        this.ignorePatternWhitespaceCheck.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.ignorePatternWhitespaceCheck.Location = new System.Drawing.Point(168, 24);
        this.ignorePatternWhitespaceCheck.Name = global::AppStrings.aka();
        this.ignorePatternWhitespaceCheck.Size = new System.Drawing.Size(35, 20);
        this.ignorePatternWhitespaceCheck.TabIndex = 4;
        this.ignorePatternWhitespaceCheck.Text = global::AppStrings.akb();
        this.ignorePatternWhitespaceCheck.UseVisualStyleBackColor = true;
        //
        //CheckBoxExplicitCapture
        //
        this.explicitCaptureCheck.AutoSize = true;
        this.explicitCaptureCheck.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.explicitCaptureCheck.Location = new System.Drawing.Point(128, 24);
        this.explicitCaptureCheck.Name = global::AppStrings.alz();
        this.explicitCaptureCheck.Size = new System.Drawing.Size(35, 20);
        this.explicitCaptureCheck.TabIndex = 3;
        this.explicitCaptureCheck.Text = global::AppStrings.ajy();
        this.explicitCaptureCheck.UseVisualStyleBackColor = true;
        //
        //CheckBoxSingleline
        //
        this.singleLineCheck.AutoSize = true;
        this.singleLineCheck.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.singleLineCheck.Location = new System.Drawing.Point(88, 24);
        this.singleLineCheck.Name = global::AppStrings.ama();
        this.singleLineCheck.Size = new System.Drawing.Size(35, 20);
        this.singleLineCheck.TabIndex = 2;
        this.singleLineCheck.Text = global::AppStrings.ake();
        this.singleLineCheck.UseVisualStyleBackColor = true;
        //
        //CheckBoxMultiLine
        //
        this.multiLineCheck.AutoSize = true;
        this.multiLineCheck.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.multiLineCheck.Location = new System.Drawing.Point(48, 24);
        this.multiLineCheck.Name = global::AppStrings.amb();
        this.multiLineCheck.Size = new System.Drawing.Size(35, 20);
        this.multiLineCheck.TabIndex = 1;
        this.multiLineCheck.Text = global::AppStrings.akh();
        this.multiLineCheck.UseVisualStyleBackColor = true;
        //
        //CheckBoxIgnoreCase
        //
        this.ignoreCaseCheck.AutoSize = true;
        this.ignoreCaseCheck.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.ignoreCaseCheck.Location = new System.Drawing.Point(8, 24);
        this.ignoreCaseCheck.Name = global::AppStrings.amc();
        this.ignoreCaseCheck.Size = new System.Drawing.Size(35, 20);
        this.ignoreCaseCheck.TabIndex = 0;
        this.ignoreCaseCheck.Text = global::AppStrings.akk();
        this.ignoreCaseCheck.UseVisualStyleBackColor = true;
        //
        //ButtonOk
        //
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Image = Icons.ga();
        this.okButton.Location = new System.Drawing.Point(272, 448);
        this.okButton.Name = global::AppStrings.amd();
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 3;
        this.okButton.Text = global::AppStrings.ame();
        this.okButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.okButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.okButton.UseVisualStyleBackColor = true;
        //
        //ButtonCancel
        //
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Image = Icons.fa();
        this.cancelButton.Location = new System.Drawing.Point(352, 448);
        this.cancelButton.Name = global::AppStrings.amf();
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = global::AppStrings.amg();
        this.cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.cancelButton.UseVisualStyleBackColor = true;
        //
        //GroupBox4
        //
        this.nameGroup.Controls.Add(this.nameBox);
        this.nameGroup.Location = new System.Drawing.Point(8, 8);
        this.nameGroup.Name = global::AppStrings.amh();
        this.nameGroup.Padding = new System.Windows.Forms.Padding(8);
        this.nameGroup.Size = new System.Drawing.Size(424, 48);
        this.nameGroup.TabIndex = 5;
        this.nameGroup.TabStop = false;
        this.nameGroup.Text = global::AppStrings.ami();
        //
        //TextBoxNameInput
        //
        this.nameBox.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.nameBox.Font = new System.Drawing.Font(global::AppStrings.ahy(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.nameBox.Location = new System.Drawing.Point(8, 17);
        this.nameBox.Name = global::AppStrings.amj();
        this.nameBox.Size = new System.Drawing.Size(408, 23);
        this.nameBox.TabIndex = 0;
        //
        //validationTimer
        //
        this.validationTimer.Tick += new System.EventHandler(this.ValidateInput);
        //
        //PatternEditDialog
        //
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(441, 483);
        this.Controls.Add(this.nameGroup);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.optionsGroup);
        this.Controls.Add(this.replacementGroup);
        this.Controls.Add(this.patternGroup);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = global::AppStrings.anx();
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = global::AppStrings.any();
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StopValidation);
        this.Load += new System.EventHandler(this.StartValidation);
        this.Shown += new System.EventHandler(this.FocusNameBox);
        this.patternGroup.ResumeLayout(false);
        this.replacementGroup.ResumeLayout(false);
        this.replacementGroup.PerformLayout();
        this.optionsGroup.ResumeLayout(false);
        this.optionsGroup.PerformLayout();
        this.nameGroup.ResumeLayout(false);
        this.nameGroup.PerformLayout();
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;

    private GroupBox patternGroup;

    private GroupBox replacementGroup;

    private GroupBox optionsGroup;

    private Button okButton;

    private Button cancelButton;

    internal HighlightTextBox patternBox;

    internal TextBox replacementBox;

    internal CheckBox singleLineCheck;

    internal CheckBox multiLineCheck;

    internal CheckBox ignoreCaseCheck;

    internal CheckBox ignorePatternWhitespaceCheck;

    internal CheckBox explicitCaptureCheck;

    private GroupBox nameGroup;

    internal TextBox nameBox;

    /// <summary>
    /// Validation polls on each tick instead of reacting to text changes.
    /// </summary>
    private Timer validationTimer;

    private ToolTip toolTip;

    /// <summary>
    /// This must be non-null once a name and a pattern are typed in add mode or after a rename,
    /// because the duplicate loop reads its Entries.
    /// </summary>
    private PatternCollection patterns;

    private PatternEntry entry;
        private void StartValidation(object sender, EventArgs e)
        {
            this.validationTimer.Start();
        }

        private void StopValidation(object sender, FormClosingEventArgs e)
        {
            this.validationTimer.Stop();
        }

        /// <summary>
        /// Worked case: when editing "Digits", typing "digits" matches the entry's own name
        /// ignoring case and enables OK, while typing "Words" when another entry is named "words"
        /// disables OK.
        /// </summary>
        private void ValidateInput(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.nameBox.Text))
            {
                this.okButton.Enabled = false;
            }
            else if (string.IsNullOrEmpty(this.patternBox.Text))
            {
                this.okButton.Enabled = false;
            }
            else if (this.entry == null)
            {
                foreach (PatternEntry existing in this.patterns.Entries)
                {
                    // The true argument makes the comparison case-insensitive, using the current
                    // culture.
                    if (string.Compare(existing.Name, this.nameBox.Text, true) == 0)
                    {
                        this.okButton.Enabled = false;
                        return;
                    }
                }
                this.okButton.Enabled = true;
            }
            else if (string.Compare(this.entry.Name, this.nameBox.Text, true) != 0)
            {
                foreach (PatternEntry existing in this.patterns.Entries)
                {
                    if (string.Compare(existing.Name, this.nameBox.Text, true) == 0)
                    {
                        this.okButton.Enabled = false;
                        return;
                    }
                }
                this.okButton.Enabled = true;
            }
            else
            {
                this.okButton.Enabled = true;
            }
        }

        /// <summary>
        /// Focus is set on Shown, because the control has to be visible before it can take focus.
        /// </summary>
        private void FocusNameBox(object sender, EventArgs e)
        {
            this.nameBox.Focus();
        }
    }
}
