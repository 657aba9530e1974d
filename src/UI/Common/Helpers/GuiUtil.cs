/*
 * Shows modal message boxes with a single OK button: errors under a caption the caller gives,
 * information under a fixed caption.
 */
using System.Windows.Forms;

namespace Brarovo.UI.Common.Helpers
{
	public static class GuiUtil
	{
		public static void ShowErrorMessage(IWin32Window owner, string text, string caption)
		{
			MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowInfoMessage(IWin32Window owner, string text)
		{
			MessageBox.Show(owner, text, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
