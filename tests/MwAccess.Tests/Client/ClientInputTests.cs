/*
 * Feeds window messages into a control's protected WndProc by reflection, so the control's own
 * mouse and keyboard handling runs as it would for real input. click sends a move, press and
 * release at one point, and chooseUnderTheRefreshArrow uses it to open the ribbon's Refresh
 * drop-down and queue a click on one item. The tests then wait on the client for the result and
 * close any form they opened, since the class fixture gives them all one signed-in client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Norrizo.MwAccess.Client;
using MwAccess.Tests.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The main window's controls driven through their own input path, as the user's mouse and keyboard reach them: the
    /// product type of a new trade chosen in its combo, the Refresh arrow of the ribbon, the participants' grid.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientInputTests : IClassFixture<SignedInClient>
    {
        private readonly ClientDriver client;

        public ClientInputTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        /// <summary>Hands the control input messages (message, wParam, lParam) as the window system hands them on.</summary>
        private static void send(Control control, params int[][] messages)
        {
            // WndProc is protected on Control, hence the non-public lookup; Invoke on a virtual
            // method runs the control's own override, the entry its message loop dispatches to.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int[] message in messages)
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message[0], (IntPtr)message[1], (IntPtr)message[2]) });
        }

        /// <summary>A left click at that point of the control: move, press, release.</summary>
        private static void click(Control control, Point at)
        {
            // lParam packs the point as y in the high word and x in the low: the point (30, 10)
            // gives (10 << 16) | 30 = 655390.
            int position = (at.Y << 16) | at.X;
            send(control, new[] { 0x200, 0, position }, new[] { 0x201, 1, position }, new[] { 0x202, 0, position });
        }

        private static Point middle(Rectangle bounds)
        {
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        /// <summary>Clicks the arrow of the ribbon's Refresh, then the item of that caption in its drop-down (without waiting for its handler); the captions it showed.</summary>
        private string[] chooseUnderTheRefreshArrow(string caption)
        {
            MainForm mainForm = client.MainWindow;
            // The Refresh entry is the drop-down button whose Tag is the ribbon's
            // barButtonItem_refreshData item; Single fails the test unless exactly one such
            // ToolStrip and button exist.
            ToolStripDropDownButton refresh = ClientDriver.OnUi(mainForm, () => mainForm.Controls.Find("toolbar", true).Single().Controls.OfType<ToolStrip>().Single()
                .Items.OfType<ToolStripDropDownButton>().Single(i => i.Tag == client.Field<DevExpress.XtraBars.BarItem>("barButtonItem_refreshData")));
            // A ToolStripItem has no window of its own and its Bounds are relative to its owner,
            // so the click goes to the owning ToolStrip at the button's middle.
            ClientDriver.OnUi(mainForm, () => { click(refresh.Owner, middle(refresh.Bounds)); return true; });
            string[] captions = ClientDriver.OnUi(mainForm, () => refresh.DropDown.Visible ? refresh.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray() : new string[0]);
            ToolStripItem item = ClientDriver.OnUi(mainForm, () => refresh.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == caption));
            // BeginInvoke queues the click and returns at once, so the item's handler runs later
            // on the form's thread and this method never waits for it; with no item of that
            // caption nothing is clicked.
            if (item != null)
                mainForm.BeginInvoke(new Action(() => click(refresh.DropDown, middle(item.Bounds))));
            return captions;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ProductType_ChosenInItsComboWithTheMouseOrTheKeyboard_OpensItsPages_AndTheClientStaysUp(bool keyboard)
        {
            MainForm mainForm = client.MainWindow;
            int before = ClientDriver.OnUi(mainForm, () => mainForm.TradeListTableManager.DataTable.Rows.Count);
            Assert.True(client.Click("barButtonItem_Create"));
            Assert.True(client.WaitUntil(m => m.TradeListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeManager trade = client.FocusedTrade();
            Func<string[]> pages = () => ClientDriver.OnUi(mainForm, () => mainForm.XtraTabControl_TradeDescription.TabPages.Where(p => p.PageVisible).Select(p => p.Text).ToArray());
            Assert.DoesNotContain("UL && Agreement", pages());

            // The combo of the product type, and the WinForms combo inside it that takes the input.
            const BindingFlags fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // The property object keeps its PropertyInstance in a field of its own type or a base
            // type; the loop climbs the hierarchy until a non-null value is found, and throws once
            // the types run out.
            object property = trade.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName;
            object propertyInstance = null;
            for (Type type = property.GetType(); propertyInstance == null; type = type.BaseType)
                propertyInstance = type.GetField("PropertyInstance", fields)?.GetValue(property);
            ComboBoxEdit editor = null;
            // DeclaredOnly lets each step see that type's own private fields, which a plain lookup
            // misses on base types; the first non-null ComboBoxEdit found is taken as the product
            // type's editor.
            for (Type type = propertyInstance.GetType(); editor == null; type = type.BaseType)
                editor = type.GetFields(fields | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(ComboBoxEdit)).Select(f => (ComboBoxEdit)f.GetValue(propertyInstance)).FirstOrDefault(e => e != null);
            ComboBox combo = editor.Controls.OfType<ComboBox>().Single();
            ClientDriver.OnUi(mainForm, () =>
            {
                Assert.True(combo.Focus());
                if (keyboard)
                    send(combo, new[] { 0x100, (int)Keys.Down, 0 }, new[] { 0x101, (int)Keys.Down, 0 });
                else
                    combo.SelectedIndex = 0; // the item the mouse picks in the list
                return true;
            });

            Assert.True(client.WaitUntil(m => pages().Contains("UL && Agreement"), 30));
            Assert.Equal("Equity Index Option", ClientDriver.OnUi(mainForm, () => editor.EditValue));
            Assert.False(client.IsOpen("MarkitError"));
        }

        [Fact]
        public void RefreshArrow_ShowsItsThreeItems_AndMasterAgreementsOpensItsWindow()
        {
            Assert.Equal(new[] { "Refresh", "Reload participants...", "Master agreements..." }, chooseUnderTheRefreshArrow("Master agreements..."));
            Form form = client.WaitForForm("MasterAgreementForm", 30);
            Assert.NotNull(form);
            ClientDriver.OnUi(form, () => { form.Close(); return true; });
        }

        [Fact]
        public void ReloadParticipants_ListsThemInItsGrid_AndReloadsTheOnePicked()
        {
            chooseUnderTheRefreshArrow("Reload participants...");
            Form form = client.WaitForForm("ReloadParticipantsForm", 30);
            Assert.NotNull(form);
            // The finally closes the form even when an assertion fails, so the next test of the
            // shared client doesn't find it open.
            try
            {
                DataGridView grid = ClientDriver.Find<GridControl>(form, "gridControl_Participants").Controls.OfType<DataGridView>().Single();
                Func<List<string[]>> cells = () => ClientDriver.OnUi(form, () => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue as string).ToArray()).ToList());
                // Polls every 200 ms for up to 30 s until the grid has a row; if it stays empty,
                // the Contains below fails.
                DateTime end = DateTime.UtcNow.AddSeconds(30);
                while (DateTime.UtcNow < end && cells().Count == 0)
                    Thread.Sleep(200);
                Assert.Contains(cells(), r => r.Contains("BANKTWO") && r.Contains("BKTWGB2LXXX"));
                int row = cells().FindIndex(r => r.Contains("BANKTWO"));

                ClientDriver.OnUi(form, () =>
                {
                    // Clicking the middle of that row's first cell picks it before Reload runs, so
                    // the reload is expected to name BANKTWO's BIC.
                    click(grid, middle(grid.GetCellDisplayRectangle(0, row, false)));
                    ClientDriver.Find<SimpleButton>(form, "simpleButton_Reload").PerformClick();
                    return true;
                });
                Assert.Equal("BKTWGB2LXXX reloaded", ClientDriver.ReloadedStatus(form));
            }
            finally
            {
                ClientDriver.OnUi(form, () => { form.Close(); return true; });
            }
        }
    }
}
