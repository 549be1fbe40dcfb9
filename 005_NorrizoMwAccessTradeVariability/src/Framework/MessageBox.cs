using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The messages the rules show the user. Every call in this namespace reaches this class
	/// before System.Windows.Forms.MessageBox; it shows the dialog, unless Handler is set, in which
	/// case the handler answers instead (a test answers without a modal dialog). Internal, so that the
	/// client's own MessageBox calls keep meaning System.Windows.Forms.MessageBox.
	/// </summary>
	internal static class MessageBox
	{
		/// <summary>Text, caption and buttons of the message; returns the user's answer.</summary>
		public static Func<string, string, MessageBoxButtons, DialogResult> Handler;

		static DialogResult show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			Func<string, string, MessageBoxButtons, DialogResult> handler = Handler;
			if (handler != null)
			{
				return handler(text, caption, buttons);
			}
			return owner == null
				? System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton)
				: System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}

		public static DialogResult Show(string text)
			=> show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(string text, string caption)
			=> show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
			=> show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			=> show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
			=> show(null, text, caption, buttons, icon, defaultButton);

		public static DialogResult Show(IWin32Window owner, string text)
			=> show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(IWin32Window owner, string text, string caption)
			=> show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
			=> show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			=> show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
	}
}
