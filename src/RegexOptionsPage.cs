/*
 * Presents three checkboxes for the prompt settings under the host configuration's
 * Appearance.Prompts section: Save.Confirm, Reset.Confirm and Successful.Show. LoadSettings copies
 * the configuration values into the boxes, and SaveSettings copies the box states back.
 */
using System.Windows.Forms;
using App.Highlighting;

namespace App.Dialogs
{
	public class RegexOptionsPage : OptionsPageBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox cbConfirmSaveConfiguration;
		private System.Windows.Forms.CheckBox cbConfirmResetConfiguration;
		private System.Windows.Forms.CheckBox cbShowSaveConfigurationSuccessful;

		// Constructor
		public RegexOptionsPage()
		{
			InitializeComponent();
		}
		// Constructor
		internal RegexOptionsPage(EditorHost host) : base(host)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			cbConfirmSaveConfiguration = new System.Windows.Forms.CheckBox();
			cbConfirmResetConfiguration = new System.Windows.Forms.CheckBox();
			cbShowSaveConfigurationSuccessful = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cbConfirmSaveConfiguration
			// 
			cbConfirmSaveConfiguration.AutoSize = true;
			cbConfirmSaveConfiguration.Location = new System.Drawing.Point(16, 16);
			cbConfirmSaveConfiguration.Name = "cbConfirmSaveConfiguration";
			cbConfirmSaveConfiguration.Size = new System.Drawing.Size(174, 17);
			cbConfirmSaveConfiguration.TabIndex = 0;
			cbConfirmSaveConfiguration.Text = "Confirm Save Configuration";
			cbConfirmSaveConfiguration.UseVisualStyleBackColor = true;
			// 
			// cbConfirmResetConfiguration
			// 
			cbConfirmResetConfiguration.AutoSize = true;
			cbConfirmResetConfiguration.Location = new System.Drawing.Point(16, 40);
			cbConfirmResetConfiguration.Name = "cbConfirmResetConfiguration";
			cbConfirmResetConfiguration.Size = new System.Drawing.Size(125, 17);
			cbConfirmResetConfiguration.TabIndex = 1;
			cbConfirmResetConfiguration.Text = "Confirm Reset Configuration";
			cbConfirmResetConfiguration.UseVisualStyleBackColor = true;
			// 
			// cbShowSaveConfigurationSuccessful
			// 
			cbShowSaveConfigurationSuccessful.AutoSize = true;
			cbShowSaveConfigurationSuccessful.Location = new System.Drawing.Point(16, 64);
			cbShowSaveConfigurationSuccessful.Name = "cbShowSaveConfigurationSuccessful";
			cbShowSaveConfigurationSuccessful.Size = new System.Drawing.Size(158, 17);
			cbShowSaveConfigurationSuccessful.TabIndex = 2;
			cbShowSaveConfigurationSuccessful.Text = "Show Configuration Save OK";
			cbShowSaveConfigurationSuccessful.UseVisualStyleBackColor = true;
			// 
			// RegexOptionsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(cbShowSaveConfigurationSuccessful);
			this.Controls.Add(cbConfirmResetConfiguration);
			this.Controls.Add(cbConfirmSaveConfiguration);
			this.Name = "RegexOptionsPage";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The page returns the localized prompts label here instead of the base type name.
		/// </summary>
		public override string ToString()
		{
			return AppStrings.Prompts();
		}
		public override void LoadSettings()
		{
			// Both methods need the host-taking constructor, since Host stays null otherwise.
			this.cbConfirmSaveConfiguration.Checked = Host.Configure().Appearance.Prompts.Save.Confirm;
			this.cbConfirmResetConfiguration.Checked = Host.Configure().Appearance.Prompts.Reset.Confirm;
			this.cbShowSaveConfigurationSuccessful.Checked = Host.Configure().Appearance.Prompts.Successful.Show;
		}
		public override void SaveSettings()
		{
			Host.Configure().Appearance.Prompts.Save.Confirm = this.cbConfirmSaveConfiguration.Checked;
			Host.Configure().Appearance.Prompts.Reset.Confirm = this.cbConfirmResetConfiguration.Checked;
			Host.Configure().Appearance.Prompts.Successful.Show = this.cbShowSaveConfigurationSuccessful.Checked;
		}
	}
}
