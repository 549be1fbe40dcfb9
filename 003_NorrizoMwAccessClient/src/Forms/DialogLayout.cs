/*
 * Helpers that each create one control at an absolute position, add it to the form's Controls and
 * return it, so forms can keep a typed reference. Dialog sets the common window settings and is
 * called first. Forms that want a resizable window change the border after it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Builds the controls of the client's small dialogs (label, editors, buttons, grid) at
    /// absolute positions, as the designer does for the other forms.
    /// </summary>
    internal static class DialogLayout
    {
        public static LabelControl Label(Form form, string name, string text, int x, int y)
        {
            LabelControl label = new LabelControl { Name = name, Text = text, Location = new Point(x, y) };
            form.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Generic so the caller gets back the editor type it passed in, such as a DateEdit. The
        /// height is always 20 and only the width varies.
        /// </summary>
        public static T Editor<T>(Form form, T editor, string name, int x, int y, int width) where T : BaseEdit
        {
            editor.Name = name;
            editor.Location = new Point(x, y);
            editor.Size = new Size(width, 20);
            form.Controls.Add(editor);
            return editor;
        }

        public static MemoEdit Memo(Form form, string name, int x, int y, int width, int height, bool readOnly)
        {
            MemoEdit memo = new MemoEdit { Name = name, Location = new Point(x, y), Size = new Size(width, height) };
            memo.Properties.ReadOnly = readOnly;
            form.Controls.Add(memo);
            return memo;
        }

        /// <summary>
        /// Buttons are 23 high and 90 wide unless a width is given.
        /// </summary>
        public static SimpleButton Button(Form form, string name, string text, int x, int y, int width = 90)
        {
            SimpleButton button = new SimpleButton { Name = name, Text = text, Location = new Point(x, y), Size = new Size(width, 23) };
            form.Controls.Add(button);
            return button;
        }

        public static GridControl Grid(Form form, string name, int x, int y, int width, int height, out GridView gridView)
        {
            // BeginInit and EndInit bracket the setup so the grid takes its view and options as a
            // whole. The view is the main view, is listed in ViewCollection and points back to the
            // grid, and its rows are read-only.
            GridControl gridControl = new GridControl();
            gridView = new GridView();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            gridControl.Name = name;
            gridControl.Location = new Point(x, y);
            gridControl.Size = new Size(width, height);
            gridControl.MainView = gridView;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            gridView.GridControl = gridControl;
            // The view's name is the grid's name plus "View".
            gridView.Name = name + "View";
            gridView.OptionsBehavior.Editable = false;
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            form.Controls.Add(gridControl);
            return gridControl;
        }

        public static void Dialog(XtraForm form, string name, string text, int width, int height)
        {
            form.Name = name;
            form.Text = text;
            form.ClientSize = new Size(width, height);
            // Fixed border without maximize or minimize, centred on the owner.
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
