using System;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;

namespace App
{
	internal static class Program
	{
		/// <summary>
		/// The saved patterns live in the program's folder when it runs portable, else in a folder
		/// of its own under the user's application data.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			ApplicationState.Initialize(args);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			JumpListBuilder.BuildJumpList();

			string folder = AppDomain.CurrentDomain.BaseDirectory;
			if (!ApplicationState.ReadPortable())
				folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
			Directory.CreateDirectory(folder);

			Application.Run(new MainForm(new PatternCollection(Path.Combine(folder, "patterns.db"))));
		}
	}
}
