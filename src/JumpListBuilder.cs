/*
 * Builds the taskbar jump list once per process, adding a custom category of three links that
 * relaunch the entry executable with different new-window arguments, shown beside the Recent
 * category.
 */
using System;
using System.Reflection;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace App.Dialogs
{
	internal static class JumpListBuilder
	{
		private static bool isBuilt;
		private static JumpList jumpList;
		static JumpListBuilder()
		{
			isBuilt = false;
		}

		public static bool BuildJumpList()
		{
			// Later calls return false without touching the existing list, so the return value is
			// true only on the first successful build.
			if (isBuilt)
				return false;

			// Jump lists need Windows 7, which reports version 6.1; older systems get no list and
			// IsJumpListCreated stays false.
			if (Environment.OSVersion.Version < new Version(6, 1))
				return false;

			JumpListLink designerLink = new JumpListLink(Assembly.GetEntryAssembly().Location, AppStrings.RegularExpressionDesigner());
			designerLink.Arguments = AppStrings.NewWindowArgument();

			JumpListLink replacementLink = new JumpListLink(Assembly.GetEntryAssembly().Location, AppStrings.ReplacementDesigner());
			replacementLink.Arguments = AppStrings.NewWindowReplacementsArgument();

			JumpListLink testerLink = new JumpListLink(Assembly.GetEntryAssembly().Location, AppStrings.RegularExpressionTester());
			testerLink.Arguments = AppStrings.NewWindowTesterArgument();

			JumpListCustomCategory newWindowCategory = new JumpListCustomCategory(AppStrings.NewWindow());
			newWindowCategory.AddJumpListItems(
				designerLink,
				replacementLink,
				testerLink
				);

			jumpList = JumpList.CreateJumpList();
			jumpList.KnownCategoryToDisplay = JumpListKnownCategoryType.Recent;
			jumpList.AddCustomCategories(
				newWindowCategory
				);
			jumpList.Refresh();

			isBuilt = true;
			return true;
		}

		public static bool IsJumpListCreated
		{ get { return jumpList != null; } }
	}
}
