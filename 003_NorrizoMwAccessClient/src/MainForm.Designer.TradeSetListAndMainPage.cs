/*
 * Lays out the hidden debug ribbon group, status bar, trade and trade-set tabs, and wires their
 * event handlers.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.MwAccess.Client.Properties;

namespace Norrizo.MwAccess.Client
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// The trade-set grid is read-only, with sorting, filtering and grouping turned off.
        /// </summary>
        private void InitializeComponentPart3()
        {
            SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            this.barButtonItem_About.SuperTip = superToolTip4;
            this.barButtonItem_About.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_About_ItemClick);
            toolTipTitleItem4.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem4.Appearance.Options.UseImage = true;
            toolTipTitleItem4.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem4.Text = "About UTS Markitwire Access";
            this.barButtonItem_About.SuperTip.Items.Add(toolTipTitleItem4);
            // 
            // ribbonPageGroupDebug
            // 
            this.ribbonPageGroupDebug.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroupDebug.ItemLinks.Add(this.debugSubmitToMarkitWireButton, "MS");
            this.ribbonPageGroupDebug.ItemLinks.Add(this.mwActiveDealsButton);
            this.ribbonPageGroupDebug.ItemLinks.Add(this.NullRefButton);
            this.ribbonPageGroupDebug.KeyTip = "MD";
            this.ribbonPageGroupDebug.Name = "ribbonPageGroupDebug";
            this.ribbonPageGroupDebug.Text = "Debug";
            this.ribbonPageGroupDebug.Visible = false;
            // 
            // debugSubmitToMarkitWireButton
            // 
            this.debugSubmitToMarkitWireButton.Caption = "Submit to MW";
            this.debugSubmitToMarkitWireButton.Id = 29;
            this.debugSubmitToMarkitWireButton.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.build_16x16;
            this.debugSubmitToMarkitWireButton.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.build_32x32;
            this.debugSubmitToMarkitWireButton.Name = "debugSubmitToMarkitWireButton";
            this.debugSubmitToMarkitWireButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.debugSubmitToMarkitWireButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.debugSubmitToMarkitWireButton_ItemClick);
            // 
            // mwActiveDealsButton
            // 
            this.mwActiveDealsButton.Caption = "MW active deals";
            this.mwActiveDealsButton.Id = 31;
            this.mwActiveDealsButton.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.gridlines_16x16;
            this.mwActiveDealsButton.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.gridlines_32x32;
            this.mwActiveDealsButton.Name = "mwActiveDealsButton";
            this.mwActiveDealsButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mwActiveDealsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mwActiveDealsButton_ItemClick);
            // 
            // repositoryItemPictureEdit3
            // 
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barItemLogin);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 1000);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.toolbar;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1197, 33);
            // 
            // barItemLogin
            // 
            this.barItemLogin.Caption = "Logged as";
            this.barItemLogin.Id = 43;
            this.barItemLogin.Name = "barItemLogin";
            // 
            // NullRefButton
            // 
            this.NullRefButton.Caption = "NullRef";
            this.NullRefButton.Id = 33;
            this.NullRefButton.Name = "NullRefButton";
            this.NullRefButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NullRefButton_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 30;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 32;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "barSubItem3";
            this.barSubItem3.Id = 36;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 38;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "barButtonItem4";
            this.barButtonItem4.Id = 41;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // xtraTabControl_Main
            // 
            this.xtraTabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Main.Location = new System.Drawing.Point(0, 122);
            this.xtraTabControl_Main.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabControl_Main.Name = "xtraTabControl_Main";
            this.xtraTabControl_Main.SelectedTabPage = this.xtraTabPage_Trades;
            this.xtraTabControl_Main.Size = new System.Drawing.Size(1197, 878);
            this.xtraTabControl_Main.TabIndex = 6;
            this.xtraTabControl_Main.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Trades,
            this.xtraTabPage_TradeSets});
            this.xtraTabControl_Main.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_Main_SelectedPageChanged);
            // 
            // xtraTabPage_Trades
            // 
            this.xtraTabPage_Trades.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage_Trades.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_Trades.Name = "xtraTabPage_Trades";
            this.xtraTabPage_Trades.Size = new System.Drawing.Size(1195, 848);
            this.xtraTabPage_Trades.Text = "Trades";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_TradeList);
            this.splitContainerControl1.Panel1.MinSize = 100;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl_TradeDescription);
            this.splitContainerControl1.Panel2.MinSize = 100;
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1195, 848);
            this.splitContainerControl1.SplitterPosition = 634;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtraTabPage_TradeSets
            // 
            this.xtraTabPage_TradeSets.Controls.Add(this.splitContainerControl2);
            this.xtraTabPage_TradeSets.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSets.Name = "xtraTabPage_TradeSets";
            this.xtraTabPage_TradeSets.Size = new System.Drawing.Size(1195, 848);
            this.xtraTabPage_TradeSets.Text = "Trade Sets";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.panelControl_TradeSetList);
            this.splitContainerControl2.Panel1.MinSize = 100;
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.panelControl_TradeSetDescription);
            this.splitContainerControl2.Panel2.MinSize = 100;
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1195, 848);
            this.splitContainerControl2.SplitterPosition = 633;
            this.splitContainerControl2.TabIndex = 3;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // panelControl_TradeSetList
            // 
            this.panelControl_TradeSetList.Controls.Add(this.gridControl_TradeSetList);
            this.panelControl_TradeSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_TradeSetList.Location = new System.Drawing.Point(0, 0);
            this.panelControl_TradeSetList.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl_TradeSetList.Name = "panelControl_TradeSetList";
            this.panelControl_TradeSetList.Size = new System.Drawing.Size(1195, 203);
            this.panelControl_TradeSetList.TabIndex = 2;
            // 
            // gridControl_TradeSetList
            // 
            this.gridControl_TradeSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControl_TradeSetList.EmbeddedNavigator
            // 
            this.gridControl_TradeSetList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSetList.Location = new System.Drawing.Point(2, 2);
            this.gridControl_TradeSetList.MainView = this.gridView_TradeSetList;
            this.gridControl_TradeSetList.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSetList.Name = "gridControl_TradeSetList";
            this.gridControl_TradeSetList.Size = new System.Drawing.Size(1191, 199);
            this.gridControl_TradeSetList.TabIndex = 0;
            this.gridControl_TradeSetList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TradeSetList});
            // 
            // gridView_TradeSetList
            // 
            this.gridView_TradeSetList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tradeSet_DateColumn,
            this.tradeSet_TradeStateColumn,
            this.tradeSet_BrokerIdColumn,
            this.tradeSet_UnderlyingsColumn,
            this.tradeSet_TypeColumn,
            this.tradeset_PartyAColumn,
            this.tradeSet_PartyBColumn,
            this.tradeSet_DirectionColumn});
            this.gridView_TradeSetList.DetailHeight = 431;
            this.gridView_TradeSetList.GridControl = this.gridControl_TradeSetList;
            this.gridView_TradeSetList.Name = "gridView_TradeSetList";
            this.gridView_TradeSetList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_TradeSetList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_TradeSetList.OptionsBehavior.Editable = false;
            this.gridView_TradeSetList.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridView_TradeSetList.OptionsBehavior.ReadOnly = true;
            this.gridView_TradeSetList.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_TradeSetList.OptionsCustomization.AllowFilter = false;
            this.gridView_TradeSetList.OptionsCustomization.AllowGroup = false;
            this.gridView_TradeSetList.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_TradeSetList.OptionsCustomization.AllowSort = false;
            this.gridView_TradeSetList.OptionsMenu.EnableColumnMenu = false;
            this.gridView_TradeSetList.OptionsView.ShowGroupPanel = false;
            this.gridView_TradeSetList.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_TradeSetList_RowCellStyle);
            this.gridView_TradeSetList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_TradeSetList_FocusedRowChanged);
            // 
            // tradeSet_DateColumn
            // 
            this.tradeSet_DateColumn.Caption = "Date";
            this.tradeSet_DateColumn.FieldName = "Date";
            this.tradeSet_DateColumn.MinWidth = 23;
            this.tradeSet_DateColumn.Name = "tradeSet_DateColumn";
            this.tradeSet_DateColumn.Visible = true;
            this.tradeSet_DateColumn.VisibleIndex = 0;
            this.tradeSet_DateColumn.Width = 129;
            // 
            // tradeSet_TradeStateColumn
            // 
            this.tradeSet_TradeStateColumn.Caption = "Trade state";
            this.tradeSet_TradeStateColumn.FieldName = "TradeState";
            this.tradeSet_TradeStateColumn.MinWidth = 23;
            this.tradeSet_TradeStateColumn.Name = "tradeSet_TradeStateColumn";
            this.tradeSet_TradeStateColumn.Visible = true;
            this.tradeSet_TradeStateColumn.VisibleIndex = 1;
            this.tradeSet_TradeStateColumn.Width = 180;
            // 
            // tradeSet_BrokerIdColumn
            // 
            this.tradeSet_BrokerIdColumn.Caption = "Broker id";
            this.tradeSet_BrokerIdColumn.FieldName = "Broker Id";
            this.tradeSet_BrokerIdColumn.MinWidth = 23;
            this.tradeSet_BrokerIdColumn.Name = "tradeSet_BrokerIdColumn";
            this.tradeSet_BrokerIdColumn.Visible = true;
            this.tradeSet_BrokerIdColumn.VisibleIndex = 2;
            this.tradeSet_BrokerIdColumn.Width = 117;
            // 
            // tradeSet_UnderlyingsColumn
            // 
            this.tradeSet_UnderlyingsColumn.Caption = "Underlyings";
            this.tradeSet_UnderlyingsColumn.FieldName = "Underlyings";
            this.tradeSet_UnderlyingsColumn.MinWidth = 23;
            this.tradeSet_UnderlyingsColumn.Name = "tradeSet_UnderlyingsColumn";
            this.tradeSet_UnderlyingsColumn.Visible = true;
            this.tradeSet_UnderlyingsColumn.VisibleIndex = 3;
            this.tradeSet_UnderlyingsColumn.Width = 97;
            // 
            // tradeSet_TypeColumn
            // 
            this.tradeSet_TypeColumn.Caption = "Type";
            this.tradeSet_TypeColumn.FieldName = "Type";
            this.tradeSet_TypeColumn.MinWidth = 23;
            this.tradeSet_TypeColumn.Name = "tradeSet_TypeColumn";
            this.tradeSet_TypeColumn.Visible = true;
            this.tradeSet_TypeColumn.VisibleIndex = 4;
            this.tradeSet_TypeColumn.Width = 299;
            // 
            // tradeset_PartyAColumn
            // 
            this.tradeset_PartyAColumn.Caption = "Party A";
            this.tradeset_PartyAColumn.FieldName = "Party A";
            this.tradeset_PartyAColumn.MinWidth = 23;
            this.tradeset_PartyAColumn.Name = "tradeset_PartyAColumn";
            this.tradeset_PartyAColumn.Visible = true;
            this.tradeset_PartyAColumn.VisibleIndex = 5;
            this.tradeset_PartyAColumn.Width = 112;
            // 
            // tradeSet_PartyBColumn
            // 
            this.tradeSet_PartyBColumn.Caption = "Party B";
            this.tradeSet_PartyBColumn.FieldName = "Party B";
            this.tradeSet_PartyBColumn.MinWidth = 23;
            this.tradeSet_PartyBColumn.Name = "tradeSet_PartyBColumn";
            this.tradeSet_PartyBColumn.Visible = true;
            this.tradeSet_PartyBColumn.VisibleIndex = 6;
            this.tradeSet_PartyBColumn.Width = 112;
            // 
            // tradeSet_DirectionColumn
            // 
            this.tradeSet_DirectionColumn.Caption = "Direction";
            this.tradeSet_DirectionColumn.FieldName = "Direction";
            this.tradeSet_DirectionColumn.MinWidth = 23;
            this.tradeSet_DirectionColumn.Name = "tradeSet_DirectionColumn";
            this.tradeSet_DirectionColumn.Visible = true;
            this.tradeSet_DirectionColumn.VisibleIndex = 7;
            // 
            // panelControl_TradeSetDescription
            // 
            this.panelControl_TradeSetDescription.Controls.Add(this.xtraTabControl_TradeSetDescription);
            this.panelControl_TradeSetDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_TradeSetDescription.Location = new System.Drawing.Point(0, 0);
            this.panelControl_TradeSetDescription.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl_TradeSetDescription.Name = "panelControl_TradeSetDescription";
            this.panelControl_TradeSetDescription.Size = new System.Drawing.Size(1195, 633);
            this.panelControl_TradeSetDescription.TabIndex = 1;
            // 
            // xtraTabControl_TradeSetDescription
            // 
            this.xtraTabControl_TradeSetDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl_TradeSetDescription.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_TradeSetDescription.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl_TradeSetDescription.Name = "xtraTabControl_TradeSetDescription";
            this.xtraTabControl_TradeSetDescription.SelectedTabPage = this.xtraTabPage_TradeSet_Main;
            this.xtraTabControl_TradeSetDescription.Size = new System.Drawing.Size(1195, 633);
            this.xtraTabControl_TradeSetDescription.TabIndex = 0;
            this.xtraTabControl_TradeSetDescription.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_TradeSet_Main,
            this.xtraTabPage_TradeSet_Parties,
            this.xtraTabPage_TradeSet_EQ_Underlying,
            this.xtraTabPage_TradeSet_EQ_Selecting,
            this.xtraTabPage_TradeSet_EQ_Options,
            this.xtraTabPage_TradeSet_EQ_VarSwaps,
            this.xtraTabPage_TradeSet_EQ_DividendSwaps,
            this.xtraTabPage_TradeSet_EQ_EquitySwaps,
            this.xtraTabPage_TradeSet_XX_to_be_developed,
            this.xtraTabPage_TradeSet_DeltaCrossShare,
            this.xtraTabPage_TradeSet_DeltaCrossIndex});
            this.xtraTabControl_TradeSetDescription.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_TradeSetDescription_SelectedPageChanged);
            // 
            // xtraTabPage_TradeSet_Main
            // 
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.simpleButton_TradeSet_GenerateBrokerTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_BrokerTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_BrokerTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_TotalNumberOfTrades);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_TotalNumberOfTrades);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_MwAccessTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_MwAccessTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.comboBoxEdit_TradeSet_MarketName);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_MarketName);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_MwAccessTradeSetModificationId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_MwAccessTradeSetModificationId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_TradeSetState);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_TradeState);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_CreationDate);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_CreationDate);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.textEdit_TradeSet_BrokerName);
            this.xtraTabPage_TradeSet_Main.Controls.Add(this.labelControl_TradeSet_BrokerName);
            this.xtraTabPage_TradeSet_Main.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_Main.Name = "xtraTabPage_TradeSet_Main";
            this.xtraTabPage_TradeSet_Main.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_Main.Text = "Main";
            // 
            // simpleButton_TradeSet_GenerateBrokerTradeSetId
            // 
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.Location = new System.Drawing.Point(649, 25);
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.Name = "simpleButton_TradeSet_GenerateBrokerTradeSetId";
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.Size = new System.Drawing.Size(175, 23);
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.TabIndex = 20;
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.Text = "Generate Broker TradeSet Id";
            this.simpleButton_TradeSet_GenerateBrokerTradeSetId.Click += new System.EventHandler(this.simpleButton_TradeSet_GenerateBrokerTradeSetId_Click);
            // 
            // textEdit_TradeSet_BrokerTradeSetId
            // 
            this.textEdit_TradeSet_BrokerTradeSetId.Location = new System.Drawing.Point(649, 55);
            this.textEdit_TradeSet_BrokerTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_BrokerTradeSetId.Name = "textEdit_TradeSet_BrokerTradeSetId";
            this.textEdit_TradeSet_BrokerTradeSetId.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_BrokerTradeSetId.TabIndex = 19;
            this.textEdit_TradeSet_BrokerTradeSetId.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_BrokerTradeSetId
            // 
            this.labelControl_TradeSet_BrokerTradeSetId.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_BrokerTradeSetId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_BrokerTradeSetId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_BrokerTradeSetId.Location = new System.Drawing.Point(421, 55);
            this.labelControl_TradeSet_BrokerTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_BrokerTradeSetId.Name = "labelControl_TradeSet_BrokerTradeSetId";
            this.labelControl_TradeSet_BrokerTradeSetId.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_BrokerTradeSetId.TabIndex = 18;
            this.labelControl_TradeSet_BrokerTradeSetId.Text = "Broker TradeSet Id:";
            // 
            // textEdit_TradeSet_TotalNumberOfTrades
            // 
            this.textEdit_TradeSet_TotalNumberOfTrades.Location = new System.Drawing.Point(649, 175);
            this.textEdit_TradeSet_TotalNumberOfTrades.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_TotalNumberOfTrades.Name = "textEdit_TradeSet_TotalNumberOfTrades";
            this.textEdit_TradeSet_TotalNumberOfTrades.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TradeSet_TotalNumberOfTrades.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_TotalNumberOfTrades.Properties.ReadOnly = true;
            this.textEdit_TradeSet_TotalNumberOfTrades.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_TotalNumberOfTrades.TabIndex = 17;
            this.textEdit_TradeSet_TotalNumberOfTrades.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_TotalNumberOfTrades
            // 
            this.labelControl_TradeSet_TotalNumberOfTrades.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_TotalNumberOfTrades.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_TotalNumberOfTrades.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_TotalNumberOfTrades.Location = new System.Drawing.Point(421, 176);
            this.labelControl_TradeSet_TotalNumberOfTrades.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_TotalNumberOfTrades.Name = "labelControl_TradeSet_TotalNumberOfTrades";
            this.labelControl_TradeSet_TotalNumberOfTrades.Size = new System.Drawing.Size(220, 21);
            this.labelControl_TradeSet_TotalNumberOfTrades.TabIndex = 16;
            this.labelControl_TradeSet_TotalNumberOfTrades.Text = "Total number of Trades:";
            // 
            // labelControl_TradeSet_MwAccessTradeSetId
            // 
            this.labelControl_TradeSet_MwAccessTradeSetId.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_MwAccessTradeSetId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_MwAccessTradeSetId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_MwAccessTradeSetId.Location = new System.Drawing.Point(13, 146);
            this.labelControl_TradeSet_MwAccessTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_MwAccessTradeSetId.Name = "labelControl_TradeSet_MwAccessTradeSetId";
            this.labelControl_TradeSet_MwAccessTradeSetId.Size = new System.Drawing.Size(220, 21);
            this.labelControl_TradeSet_MwAccessTradeSetId.TabIndex = 13;
            this.labelControl_TradeSet_MwAccessTradeSetId.Text = "MwAccess \'Trade Set\' Id:";
            // 
            // textEdit_TradeSet_MwAccessTradeSetId
            // 
            this.textEdit_TradeSet_MwAccessTradeSetId.Location = new System.Drawing.Point(239, 145);
            this.textEdit_TradeSet_MwAccessTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_MwAccessTradeSetId.Name = "textEdit_TradeSet_MwAccessTradeSetId";
            this.textEdit_TradeSet_MwAccessTradeSetId.Properties.ReadOnly = true;
            this.textEdit_TradeSet_MwAccessTradeSetId.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_MwAccessTradeSetId.TabIndex = 12;
            this.textEdit_TradeSet_MwAccessTradeSetId.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_MarketName
            // 
            this.comboBoxEdit_TradeSet_MarketName.Location = new System.Drawing.Point(649, 114);
            this.comboBoxEdit_TradeSet_MarketName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_MarketName.Name = "comboBoxEdit_TradeSet_MarketName";
            this.comboBoxEdit_TradeSet_MarketName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxEdit_TradeSet_MarketName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_MarketName.Properties.Items.AddRange(new object[] {
            "Equity Derivatives",
            "(to be developed)"});
            this.comboBoxEdit_TradeSet_MarketName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_TradeSet_MarketName.Size = new System.Drawing.Size(175, 22);
            this.comboBoxEdit_TradeSet_MarketName.TabIndex = 11;
            this.comboBoxEdit_TradeSet_MarketName.ToolTipController = this.toolTipController;
            this.comboBoxEdit_TradeSet_MarketName.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged);
            this.comboBoxEdit_TradeSet_MarketName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxEdit_TradeSet_MarketName_EditValueChanging);
            // 
            // labelControl_TradeSet_MarketName
            // 
            this.labelControl_TradeSet_MarketName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_MarketName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_MarketName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_MarketName.Location = new System.Drawing.Point(421, 114);
            this.labelControl_TradeSet_MarketName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_MarketName.Name = "labelControl_TradeSet_MarketName";
            this.labelControl_TradeSet_MarketName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_MarketName.TabIndex = 10;
            this.labelControl_TradeSet_MarketName.Text = "Market Name:";
            // 
            // textEdit_TradeSet_MwAccessTradeSetModificationId
            // 
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Location = new System.Drawing.Point(239, 175);
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Name = "textEdit_TradeSet_MwAccessTradeSetModificationId";
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Properties.ReadOnly = true;
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.TabIndex = 7;
            this.textEdit_TradeSet_MwAccessTradeSetModificationId.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_MwAccessTradeSetModificationId
            // 
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Location = new System.Drawing.Point(12, 176);
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Name = "labelControl_TradeSet_MwAccessTradeSetModificationId";
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Size = new System.Drawing.Size(220, 21);
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.TabIndex = 6;
            this.labelControl_TradeSet_MwAccessTradeSetModificationId.Text = "MwAccess \'Trade Set\' Modification Id:";
            // 
            // labelControl_TradeSet_TradeSetState
            // 
            this.labelControl_TradeSet_TradeSetState.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_TradeSetState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_TradeSetState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_TradeSetState.Location = new System.Drawing.Point(13, 116);
            this.labelControl_TradeSet_TradeSetState.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_TradeSetState.Name = "labelControl_TradeSet_TradeSetState";
            this.labelControl_TradeSet_TradeSetState.Size = new System.Drawing.Size(220, 21);
            this.labelControl_TradeSet_TradeSetState.TabIndex = 8;
            this.labelControl_TradeSet_TradeSetState.Text = "\'Trade Set\' State:";
            // 
            // textEdit_TradeSet_TradeState
            // 
            this.textEdit_TradeSet_TradeState.Location = new System.Drawing.Point(239, 114);
            this.textEdit_TradeSet_TradeState.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_TradeState.Name = "textEdit_TradeSet_TradeState";
            this.textEdit_TradeSet_TradeState.Properties.ReadOnly = true;
            this.textEdit_TradeSet_TradeState.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_TradeState.TabIndex = 9;
            this.textEdit_TradeSet_TradeState.ToolTipController = this.toolTipController;
            // 
            // textEdit_TradeSet_BrokerSpecificIntradayTradeSetId
            // 
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Location = new System.Drawing.Point(239, 85);
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Name = "textEdit_TradeSet_BrokerSpecificIntradayTradeSetId";
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Properties.ReadOnly = true;
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.TabIndex = 5;
            this.textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_BrokerSpecificIntradayTradeSetId
            // 
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Location = new System.Drawing.Point(12, 89);
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Name = "labelControl_TradeSet_BrokerSpecificIntradayTradeSetId";
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Size = new System.Drawing.Size(220, 21);
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.TabIndex = 4;
            this.labelControl_TradeSet_BrokerSpecificIntradayTradeSetId.Text = "Broker-specific Intraday \'TradeSet\' Id:";
            // 
            // textEdit_TradeSet_CreationDate
            // 
            this.textEdit_TradeSet_CreationDate.Location = new System.Drawing.Point(239, 55);
            this.textEdit_TradeSet_CreationDate.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_CreationDate.Name = "textEdit_TradeSet_CreationDate";
            this.textEdit_TradeSet_CreationDate.Properties.ReadOnly = true;
            this.textEdit_TradeSet_CreationDate.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_CreationDate.TabIndex = 3;
            this.textEdit_TradeSet_CreationDate.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_CreationDate
            // 
            this.labelControl_TradeSet_CreationDate.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_CreationDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_CreationDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_CreationDate.Location = new System.Drawing.Point(12, 57);
            this.labelControl_TradeSet_CreationDate.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_CreationDate.Name = "labelControl_TradeSet_CreationDate";
            this.labelControl_TradeSet_CreationDate.Size = new System.Drawing.Size(220, 21);
            this.labelControl_TradeSet_CreationDate.TabIndex = 2;
            this.labelControl_TradeSet_CreationDate.Text = "Creation Date:";
            // 
            // textEdit_TradeSet_BrokerName
            // 
            this.textEdit_TradeSet_BrokerName.Location = new System.Drawing.Point(239, 25);
            this.textEdit_TradeSet_BrokerName.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_BrokerName.Name = "textEdit_TradeSet_BrokerName";
            this.textEdit_TradeSet_BrokerName.Properties.ReadOnly = true;
            this.textEdit_TradeSet_BrokerName.Size = new System.Drawing.Size(175, 22);
            this.textEdit_TradeSet_BrokerName.TabIndex = 1;
            this.textEdit_TradeSet_BrokerName.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_BrokerName
            // 
            this.labelControl_TradeSet_BrokerName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_BrokerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_BrokerName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_TradeSet_BrokerName.Location = new System.Drawing.Point(12, 25);
            this.labelControl_TradeSet_BrokerName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_BrokerName.Name = "labelControl_TradeSet_BrokerName";
            this.labelControl_TradeSet_BrokerName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_BrokerName.TabIndex = 0;
            this.labelControl_TradeSet_BrokerName.Text = "Broker Name:";
            // 
            // xtraTabPage_TradeSet_Parties
            // 
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.button_TradeSet_Parties_SearchB);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.button_TradeSet_Parties_SearchA);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.button_TradeSet_Parties_RecentB);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.button_TradeSet_Parties_RecentA);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_FeeCurrency);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_FeeAmount);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_BrokerName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_RecipientNames);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_LegalEntityName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_TraderName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_BankName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.textEdit_TradeSet_Parties_PartyB_FeeAmount);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_BankName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyB_BankCode);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_FeeCurrency);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_FeeAmount);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_BrokerName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_RecipientNames);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_LegalEntityName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_TraderName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_BankName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.textEdit_TradeSet_Parties_PartyA_FeeAmount);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_BankName);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode);
            this.xtraTabPage_TradeSet_Parties.Controls.Add(this.labelControl_TradeSet_Parties_PartyA_BankCode);
            this.xtraTabPage_TradeSet_Parties.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_Parties.Name = "xtraTabPage_TradeSet_Parties";
            this.xtraTabPage_TradeSet_Parties.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_Parties.Text = "Parties";
            // 
            // button_TradeSet_Parties_SearchB
            // 
            this.button_TradeSet_Parties_SearchB.Location = new System.Drawing.Point(728, 249);
            this.button_TradeSet_Parties_SearchB.Margin = new System.Windows.Forms.Padding(4);
            this.button_TradeSet_Parties_SearchB.Name = "button_TradeSet_Parties_SearchB";
            this.button_TradeSet_Parties_SearchB.Size = new System.Drawing.Size(244, 28);
            this.button_TradeSet_Parties_SearchB.TabIndex = 38;
            this.button_TradeSet_Parties_SearchB.Text = "Search recipients  ...";
            this.button_TradeSet_Parties_SearchB.Click += new System.EventHandler(this.button_TradeSet_Parties_SearchB_Click);
            // 
            // button_TradeSet_Parties_SearchA
            // 
            this.button_TradeSet_Parties_SearchA.Location = new System.Drawing.Point(239, 249);
            this.button_TradeSet_Parties_SearchA.Margin = new System.Windows.Forms.Padding(4);
            this.button_TradeSet_Parties_SearchA.Name = "button_TradeSet_Parties_SearchA";
            this.button_TradeSet_Parties_SearchA.Size = new System.Drawing.Size(244, 28);
            this.button_TradeSet_Parties_SearchA.TabIndex = 16;
            this.button_TradeSet_Parties_SearchA.Text = "Search recipients  ...";
            this.button_TradeSet_Parties_SearchA.Click += new System.EventHandler(this.button_TradeSet_Parties_SearchA_Click);
            // 
            // button_TradeSet_Parties_RecentB
            // 
            this.button_TradeSet_Parties_RecentB.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.button_TradeSet_Parties_RecentB.DropDownControl = this.popupMenuRecent;
            this.button_TradeSet_Parties_RecentB.Location = new System.Drawing.Point(728, 21);
            this.button_TradeSet_Parties_RecentB.Margin = new System.Windows.Forms.Padding(4);
            this.button_TradeSet_Parties_RecentB.Name = "button_TradeSet_Parties_RecentB";
            this.button_TradeSet_Parties_RecentB.Size = new System.Drawing.Size(244, 28);
            this.button_TradeSet_Parties_RecentB.TabIndex = 24;
            this.button_TradeSet_Parties_RecentB.Text = "Recents";
            this.button_TradeSet_Parties_RecentB.Click += new System.EventHandler(this.button_TradeSet_Parties_RecentB_Click);
            // 
            // popupMenuRecent
            // 
            this.popupMenuRecent.Name = "popupMenuRecent";
            this.popupMenuRecent.Ribbon = this.toolbar;
            // 
            // button_TradeSet_Parties_RecentA
            // 
            this.button_TradeSet_Parties_RecentA.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.SplitButton;
            this.button_TradeSet_Parties_RecentA.DropDownControl = this.popupMenuRecent;
            this.button_TradeSet_Parties_RecentA.Location = new System.Drawing.Point(239, 21);
            this.button_TradeSet_Parties_RecentA.Margin = new System.Windows.Forms.Padding(4);
            this.button_TradeSet_Parties_RecentA.MenuManager = this.toolbar;
            this.button_TradeSet_Parties_RecentA.Name = "button_TradeSet_Parties_RecentA";
            this.button_TradeSet_Parties_RecentA.Size = new System.Drawing.Size(244, 28);
            this.button_TradeSet_Parties_RecentA.TabIndex = 3;
            this.button_TradeSet_Parties_RecentA.Text = "Recents";
            this.button_TradeSet_Parties_RecentA.Click += new System.EventHandler(this.button_TradeSet_Parties_RecentA_Click);
            // 
            // labelControl_TradeSet_Parties_PartyB_FeeCurrency
            // 
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Appearance.Options.UseTextOptions = true;
        }
    }
}
