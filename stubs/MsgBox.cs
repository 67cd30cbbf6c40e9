// Stand-in for the outside CodeProject.Dialog.MsgBox, which no registry serves:
// it shows the Windows Forms MessageBox and returns its DialogResult.
using System.Windows.Forms;

namespace CodeProject.Dialog
{
	public class MsgBox
	{
		public static DialogResult Show( IWin32Window owner, string strText, string strCaption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return MessageBox.Show( owner, strText, strCaption, buttons, icon );
		}
	}
}
