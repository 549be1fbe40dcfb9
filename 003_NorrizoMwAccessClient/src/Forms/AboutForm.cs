/*
 * Fixed-size About dialog built with DialogLayout. Its OK button is both accept and cancel button,
 * so Enter or Esc closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The client's name, version, server and runtime.
    /// </summary>
    public class AboutForm : XtraForm
    {
        public AboutForm()
        {
            DialogLayout.Dialog(this, "AboutForm", "About MwAccess", 380, 150);
            // The version shown is that of the assembly holding MainForm.
            Assembly assembly = typeof(MainForm).Assembly;
            DialogLayout.Label(this, "labelControl_Product", "UTS Markitwire Access", 12, 12);
            DialogLayout.Label(this, "labelControl_Version", "Version " + assembly.GetName().Version, 12, 36);
            // The server name is shown empty while LoginForm.ServerName is null.
            DialogLayout.Label(this, "labelControl_Server", "Server: " + (LoginForm.ServerName ?? ""), 12, 60);
            // The Mono marker appears only when the Mono.Runtime type can be loaded.
            DialogLayout.Label(this, "labelControl_Runtime", "Runtime: " + Environment.Version + (Type.GetType("Mono.Runtime") != null ? " (Mono)" : ""), 12, 84);
            SimpleButton simpleButton_OK = DialogLayout.Button(this, "simpleButton_OK", "OK", 278, 116);
            simpleButton_OK.DialogResult = DialogResult.OK;
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_OK;
        }
    }
}
