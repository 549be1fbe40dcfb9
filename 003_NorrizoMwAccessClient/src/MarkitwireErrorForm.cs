/*
 * Dialog for a trade rejection message. Init stores the raw text and shows it. For two recognised
 * message shapes it rebuilds the label as HTML with the key part in bold, then enlarges the form
 * when the text would not fit. Ctrl+C copies the raw message stored by Init, not the formatted
 * label text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security;

using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.Client
{
    public partial class MarkitwireErrorForm : XtraForm
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private string message;

        public MarkitwireErrorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Angle brackets become spaces before escaping, so no tag from the message can reach the
        /// HTML label. The apostrophe entity that Escape produces is turned back into a plain
        /// quote.
        /// </summary>
        static private string escapeHtml(string msg)
        {
            return SecurityElement.Escape(
                msg
                    .Replace("<", " ")
                    .Replace(">", " "))
                .Replace("&apos;", "'");
        }

        public void Init(string message)
        {
            this.message = message;

            Icon = Icon.FromHandle(Properties.Resources.tc_client.GetHicon());

            labelControl.Text = message;
            try
            {
                // This is the first shape. For "x deal submitted [abc]", the prefix is "x deal
                // submitted [", logMessage is "abc", and the label becomes "x deal submitted
                // [<b>abc</b>]".
                int callIndex = message.LastIndexOf("deal submitted [");
                if (callIndex != -1 && message.EndsWith("]"))
                {
                    int offs = callIndex + "deal submitted [".Length;
                    string prefix = message.Substring(0, offs);
                    string logMessage = message.Substring(offs);
                    logMessage = logMessage.Substring(0, logMessage.Length - 1);

                    labelControl.AllowHtmlString = true;
                    labelControl.Text = escapeHtml(prefix) + "<b>" + escapeHtml(logMessage) + "</b>]";
                }
                else
                {
                    // This is the second shape. The element name between the quotes is bolded, and
                    // the suffix starts at the closing quote. If there is no closing quote, the
                    // plain text stays.
                    callIndex = message.IndexOf("SAX Error parsing xml: element '");
                    if (callIndex != -1)
                    {
                        callIndex += "SAX Error parsing xml: element '".Length;
                        int offs2 = message.IndexOf("'", callIndex);
                        if (offs2 != -1)
                        {
                            string prefix = message.Substring(0, callIndex);
                            string logMessage = message.Substring(callIndex);
                            logMessage = logMessage.Substring(0, offs2 - callIndex);
                            string suffix = message.Substring(offs2);

                            labelControl.AllowHtmlString = true;
                            labelControl.Text = escapeHtml(prefix) + "<b>" + escapeHtml(logMessage) + "</b>" + escapeHtml(suffix);
                        }
                    }
                }

                // Spaces after commas and slashes give long tokens break points. They are used
                // only for measuring, not for display.
                var textToMeasure = labelControl.Text.Replace(",", ", ").Replace("/", "/ ");
                var o = TextRenderer.MeasureText(textToMeasure, labelControl.Font, new Size(labelControl.Size.Width, Int32.MaxValue), TextFormatFlags.WordBreak);
                // Text more than 100px taller than the label is measured again at 150px wider. The
                // form then grows by 160px in width and by at most 280px in height. Smaller
                // overflows grow the form by 40px and at most 120px. The label is anchored on all
                // sides, so it grows with the form.
                if (o.Height > labelControl.Height + 100)
                {
                    o = TextRenderer.MeasureText(textToMeasure, labelControl.Font, new Size(labelControl.Size.Width + 150, Int32.MaxValue), TextFormatFlags.WordBreak);
                    int h = Math.Min(o.Height - labelControl.Height, 280);
                    Size += new Size(160, h);
                }
                else if (o.Height > labelControl.Height)
                {
                    int h = Math.Min(o.Height - labelControl.Height, 120);
                    Size += new Size(40, h);
                }
            }
            catch (Exception ex)
            {
                // Any formatting or measuring failure is only logged. The label keeps the last
                // text set, and the form keeps its size.
                log.Error(ex);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Ctrl+C is caught at form level so it copies even when no control handles it.
            if (keyData == (Keys.Control | Keys.C))
            {
                Clipboard.SetText(message);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
