// Stand-in for DevExpress.XtraTab.XtraTabPage, the commercial tab page, which no package registry
// serves. The standard TabPage does the work: PatternTabPanel only reads and sets its Text.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
	}
}
