/*
 * Shows the options page for one shared Preferences object. Loading the form calls the page's
 * LoadSettings. OK calls SaveSettings before the dialog closes. Cancel only closes, leaving the
 * object as it was. Configure hands back that same object.
 */
using System;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Highlighting
{
	/// <summary>
	/// The options dialog. Its page loads the preferences when the dialog loads and saves them on
	/// OK; Cancel leaves them as they were.
	/// </summary>
	public class EditorHost : Form
	{
		private Preferences preferences;
		private OptionsPageBase page;
		private Button okButton;
		private Button cancelButton;

		// Constructor
		public EditorHost(Preferences preferences)
		{
			this.preferences = preferences;
			// InitializeComponent builds the page here, so it exists before Load calls it.
			InitializeComponent();
		}

		public Preferences Configure()
		{
			return this.preferences;
		}

		private void EditorHost_Load(object sender, EventArgs e)
		{
			page.LoadSettings();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			page.SaveSettings();
		}

		private void InitializeComponent()
		{
			this.page = new RegexOptionsPage(this);
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// page
			// 
			this.page.Location = new System.Drawing.Point(8, 8);
			this.page.Name = "page";
			this.page.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(376, 356);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(464, 356);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// EditorHost
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(548, 388);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.page);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditorHost";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.EditorHost_Load);
			this.ResumeLayout(false);
		}
	}
}
