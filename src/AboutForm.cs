/*
 * Shows a fixed About dialog whose title label is filled at load time from the assembly's product
 * attribute and version, with a license browser inside a bordered panel.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace App.Dialogs
{
	public partial class AboutForm : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		// Constructor
		public AboutForm()
		{
			InitializeComponent();
			// Docking after the designer code makes the browser fill the license panel instead of
			// keeping its designed 120 by 72 size.
			licenseBrowser.Dock = DockStyle.Fill;
		}

		private void AboutForm_Load(object sender, EventArgs e)
		{
			Assembly assembly = typeof(AboutForm).Assembly;
			nameVersionLabel.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product + " " + assembly.GetName().Version;
		}

		private void InitializeComponent()
		{
			this.nameVersionLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.logoPicture = new System.Windows.Forms.PictureBox();
			this.licensePanel = new System.Windows.Forms.Panel();
			this.licenseBrowser = new System.Windows.Forms.WebBrowser();
			this.viewSourceButton = new System.Windows.Forms.Button();
			this.authorLabel = new System.Windows.Forms.Label();
			this.licenseLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
			this.licensePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbApplicationNameVersion
			// 
			this.nameVersionLabel.AutoSize = true;
			this.nameVersionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nameVersionLabel.Location = new System.Drawing.Point(80, 16);
			this.nameVersionLabel.Name = "lbApplicationNameVersion";
			this.nameVersionLabel.Size = new System.Drawing.Size(456, 16);
			this.nameVersionLabel.TabIndex = 1;
			this.nameVersionLabel.Text = "Application name version";
			// 
			// btnOk
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(376, 288);
			this.okButton.Name = "btnOk";
			this.okButton.Size = new System.Drawing.Size(136, 23);
			this.okButton.TabIndex = 8;
			this.okButton.Text = "Ok";
			this.okButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// picLogo
			// 
			this.logoPicture.Image = LocalizedResources.GetBitmap();
			this.logoPicture.Location = new System.Drawing.Point(16, 16);
			this.logoPicture.Name = "picLogo";
			this.logoPicture.Size = new System.Drawing.Size(48, 50);
			this.logoPicture.TabIndex = 0;
			this.logoPicture.TabStop = false;
			// 
			// pnlLicense
			// 
			this.licensePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.licensePanel.Controls.Add(this.licenseBrowser);
			this.licensePanel.Location = new System.Drawing.Point(80, 96);
			this.licensePanel.Name = "pnlLicense";
			this.licensePanel.Size = new System.Drawing.Size(528, 184);
			this.licensePanel.TabIndex = 12;
			// 
			// brwLicense
			// 
			this.licenseBrowser.AllowNavigation = false;
			this.licenseBrowser.AllowWebBrowserDrop = false;
			this.licenseBrowser.IsWebBrowserContextMenuEnabled = false;
			this.licenseBrowser.Location = new System.Drawing.Point(8, 8);
			this.licenseBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.licenseBrowser.Name = "brwLicense";
			this.licenseBrowser.Size = new System.Drawing.Size(120, 72);
			this.licenseBrowser.TabIndex = 0;
			this.licenseBrowser.TabStop = false;
			this.licenseBrowser.WebBrowserShortcutsEnabled = false;
			// 
			// button1
			// 
			this.viewSourceButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.viewSourceButton.Location = new System.Drawing.Point(520, 288);
			this.viewSourceButton.Name = "button1";
			this.viewSourceButton.Size = new System.Drawing.Size(88, 23);
			this.viewSourceButton.TabIndex = 13;
			this.viewSourceButton.Text = "View Source";
			this.viewSourceButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.viewSourceButton.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.authorLabel.AutoSize = true;
			this.authorLabel.Location = new System.Drawing.Point(80, 48);
			this.authorLabel.Name = "label1";
			this.authorLabel.Size = new System.Drawing.Size(257, 13);
			this.authorLabel.TabIndex = 14;
			this.authorLabel.Text = "RegexDesigner.NET was written by Alex Morgan.";
			// 
			// label2
			// 
			this.licenseLabel.AutoSize = true;
			this.licenseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.licenseLabel.Location = new System.Drawing.Point(80, 80);
			this.licenseLabel.Name = "label2";
			this.licenseLabel.Size = new System.Drawing.Size(94, 13);
			this.licenseLabel.TabIndex = 15;
			this.licenseLabel.Text = "License Agreement";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(617, 321);
			this.Controls.Add(this.licenseLabel);
			this.Controls.Add(this.nameVersionLabel);
			this.Controls.Add(this.logoPicture);
			this.Controls.Add(this.authorLabel);
			this.Controls.Add(this.viewSourceButton);
			this.Controls.Add(this.licensePanel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About RegexDesigner.NET";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
			this.licensePanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;
		private Label nameVersionLabel;
		private Label authorLabel;
		private Button okButton;
		private PictureBox logoPicture;
		private Panel licensePanel;
		private WebBrowser licenseBrowser;
		private Button viewSourceButton;
		private Label licenseLabel;
	}
}
