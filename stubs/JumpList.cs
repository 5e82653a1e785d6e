// Stand-in for Microsoft.WindowsAPICodePack.Taskbar. The Windows taskbar is a host that is not
// here: these classes keep what they are given, and Refresh has no taskbar to hand the list to.
using System.Collections.Generic;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
	public enum JumpListKnownCategoryType
	{
		Recent
	}

	public class JumpListLink
	{
		private string path;
		private string title;

		public JumpListLink(string path, string title)
		{
			this.path = path;
			this.title = title;
		}

		public string Arguments { get; set; }
	}

	public class JumpListCustomCategory
	{
		private string name;
		private List<JumpListLink> items = new List<JumpListLink>();

		public JumpListCustomCategory(string name)
		{
			this.name = name;
		}

		public void AddJumpListItems(params JumpListLink[] links)
		{
			this.items.AddRange(links);
		}
	}

	public class JumpList
	{
		private List<JumpListCustomCategory> categories = new List<JumpListCustomCategory>();

		public static JumpList CreateJumpList()
		{
			return new JumpList();
		}

		public JumpListKnownCategoryType KnownCategoryToDisplay { get; set; }

		public void AddCustomCategories(params JumpListCustomCategory[] customCategories)
		{
			this.categories.AddRange(customCategories);
		}

		public void Refresh()
		{
		}
	}
}
