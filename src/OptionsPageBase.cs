/*
 * Serves as the base user control for options pages, keeping the editor host passed to its
 * internal constructor and offering empty LoadSettings and SaveSettings hooks for pages to
 * override.
 */
using System.Windows.Forms;
using App.Highlighting;

namespace App.Dialogs
{
	public class OptionsPageBase : UserControl
	{
		private System.ComponentModel.IContainer components;
		private EditorHost host;

		// Constructor
		public OptionsPageBase()
		{
			InitializeComponent();
		}
		// Constructor
		internal OptionsPageBase(EditorHost host) : this()
		{
			this.host = host;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "OptionsPageBase";
			this.Size = new System.Drawing.Size(532, 340);
			this.ResumeLayout(false);
		}

		public override string ToString()
		{
			return this.GetType().ToString();
		}

		public virtual void LoadSettings() { }
		public virtual void SaveSettings() { }

		internal EditorHost Host
		{ get { return this.host; } }
	}
}
