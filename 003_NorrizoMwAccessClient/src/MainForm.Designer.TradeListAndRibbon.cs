/*
 * Lays out the read-only trade grid, trade detail tabs and ribbon buttons, and connects their
 * events to handlers.
 */
namespace Norrizo.MwAccess.Client
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart2()
        {
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TradeSet_DeltaShare_DeltaCross.Properties)).BeginInit();
            this.xtraTabPage_TradeSet_DeltaCrossIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TradeSet_DeltaIndex_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TradeSet_DeltaIndex_Buyer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TradeSet_DeltaIndex_FuturePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TradeSet_DeltaIndex_Quantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TradeSet_DeltaIndex_DeltaPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TradeSet_DeltaIndex_Future.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TradeSet_DeltaIndex_Seller.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TradeSet_DeltaIndex_DeltaCross.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_TradeList
            // 
            this.panelControl_TradeList.Controls.Add(this.gridControl_TradeList);
            this.panelControl_TradeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_TradeList.Location = new System.Drawing.Point(0, 0);
            this.panelControl_TradeList.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl_TradeList.Name = "panelControl_TradeList";
            this.panelControl_TradeList.Padding = new System.Windows.Forms.Padding(12);
            this.panelControl_TradeList.Size = new System.Drawing.Size(1195, 202);
            this.panelControl_TradeList.TabIndex = 0;
            // 
            // gridControl_TradeList
            // 
            this.gridControl_TradeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_TradeList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeList.Location = new System.Drawing.Point(14, 14);
            this.gridControl_TradeList.MainView = this.gridView_TradeList;
            this.gridControl_TradeList.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeList.Name = "gridControl_TradeList";
            this.gridControl_TradeList.Size = new System.Drawing.Size(1167, 174);
            this.gridControl_TradeList.TabIndex = 0;
            this.gridControl_TradeList.ToolTipController = this.toolTipController;
            this.gridControl_TradeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TradeList});
            this.gridControl_TradeList.Load += new System.EventHandler(this.gridControl_TradeList_Load);
            // 
            // gridView_TradeList
            // 
            this.gridView_TradeList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.trad_DateColumn,
            this.trade_TradeStateColumn,
            this.trade_BrokerIdColumn,
            this.trade_LegIdColumn,
            this.trade_MarkitwireIdColumn,
            this.trade_UnderlyingColumn,
            this.trade_DealDescriptionColumn,
            this.trade_PartyAColumn,
            this.trade_PartyBColumn,
            this.trade_DirectionColumn});
            this.gridView_TradeList.DetailHeight = 431;
            this.gridView_TradeList.GridControl = this.gridControl_TradeList;
            this.gridView_TradeList.Name = "gridView_TradeList";
            this.gridView_TradeList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_TradeList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_TradeList.OptionsBehavior.Editable = false;
            this.gridView_TradeList.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridView_TradeList.OptionsBehavior.ReadOnly = true;
            this.gridView_TradeList.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_TradeList.OptionsCustomization.AllowFilter = false;
            this.gridView_TradeList.OptionsCustomization.AllowGroup = false;
            this.gridView_TradeList.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_TradeList.OptionsCustomization.AllowSort = false;
            this.gridView_TradeList.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView_TradeList.OptionsFilter.AllowFilterEditor = false;
            this.gridView_TradeList.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView_TradeList.OptionsFilter.AllowMRUFilterList = false;
            this.gridView_TradeList.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView_TradeList.OptionsFind.AllowFindPanel = false;
            this.gridView_TradeList.OptionsMenu.EnableColumnMenu = false;
            this.gridView_TradeList.OptionsMenu.EnableFooterMenu = false;
            this.gridView_TradeList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView_TradeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView_TradeList.OptionsView.ShowGroupPanel = false;
            this.gridView_TradeList.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_TradeList_RowCellStyle);
            this.gridView_TradeList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_TradeList_FocusedRowChanged);
            this.gridView_TradeList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_TradeList_CellValueChanged);
            // 
            // trad_DateColumn
            // 
            this.trad_DateColumn.Caption = "Date";
            this.trad_DateColumn.FieldName = "Date";
            this.trad_DateColumn.MinWidth = 23;
            this.trad_DateColumn.Name = "trad_DateColumn";
            this.trad_DateColumn.Visible = true;
            this.trad_DateColumn.VisibleIndex = 0;
            this.trad_DateColumn.Width = 108;
            // 
            // trade_TradeStateColumn
            // 
            this.trade_TradeStateColumn.Caption = "Trade state";
            this.trade_TradeStateColumn.FieldName = "TradeState";
            this.trade_TradeStateColumn.MinWidth = 23;
            this.trade_TradeStateColumn.Name = "trade_TradeStateColumn";
            this.trade_TradeStateColumn.Visible = true;
            this.trade_TradeStateColumn.VisibleIndex = 1;
            this.trade_TradeStateColumn.Width = 136;
            // 
            // trade_BrokerIdColumn
            // 
            this.trade_BrokerIdColumn.Caption = "Broker id";
            this.trade_BrokerIdColumn.FieldName = "Broker Id";
            this.trade_BrokerIdColumn.MinWidth = 23;
            this.trade_BrokerIdColumn.Name = "trade_BrokerIdColumn";
            this.trade_BrokerIdColumn.Visible = true;
            this.trade_BrokerIdColumn.VisibleIndex = 2;
            this.trade_BrokerIdColumn.Width = 122;
            // 
            // trade_LegIdColumn
            // 
            this.trade_LegIdColumn.Caption = "Leg";
            this.trade_LegIdColumn.FieldName = "Broker Leg Id";
            this.trade_LegIdColumn.MaxWidth = 56;
            this.trade_LegIdColumn.MinWidth = 23;
            this.trade_LegIdColumn.Name = "trade_LegIdColumn";
            this.trade_LegIdColumn.Visible = true;
            this.trade_LegIdColumn.VisibleIndex = 3;
            this.trade_LegIdColumn.Width = 43;
            // 
            // trade_MarkitwireIdColumn
            // 
            this.trade_MarkitwireIdColumn.Caption = "Markitwire id";
            this.trade_MarkitwireIdColumn.FieldName = "Markitwire Id";
            this.trade_MarkitwireIdColumn.MinWidth = 23;
            this.trade_MarkitwireIdColumn.Name = "trade_MarkitwireIdColumn";
            this.trade_MarkitwireIdColumn.Visible = true;
            this.trade_MarkitwireIdColumn.VisibleIndex = 4;
            this.trade_MarkitwireIdColumn.Width = 93;
            // 
            // trade_UnderlyingColumn
            // 
            this.trade_UnderlyingColumn.Caption = "Underlying";
            this.trade_UnderlyingColumn.FieldName = "Underlying";
            this.trade_UnderlyingColumn.MinWidth = 23;
            this.trade_UnderlyingColumn.Name = "trade_UnderlyingColumn";
            this.trade_UnderlyingColumn.Visible = true;
            this.trade_UnderlyingColumn.VisibleIndex = 5;
            this.trade_UnderlyingColumn.Width = 84;
            // 
            // trade_DealDescriptionColumn
            // 
            this.trade_DealDescriptionColumn.Caption = "Description";
            this.trade_DealDescriptionColumn.FieldName = "DealDescription";
            this.trade_DealDescriptionColumn.MinWidth = 23;
            this.trade_DealDescriptionColumn.Name = "trade_DealDescriptionColumn";
            this.trade_DealDescriptionColumn.Visible = true;
            this.trade_DealDescriptionColumn.VisibleIndex = 6;
            this.trade_DealDescriptionColumn.Width = 268;
            // 
            // trade_PartyAColumn
            // 
            this.trade_PartyAColumn.Caption = "Party A";
            this.trade_PartyAColumn.FieldName = "Party A";
            this.trade_PartyAColumn.MinWidth = 23;
            this.trade_PartyAColumn.Name = "trade_PartyAColumn";
            this.trade_PartyAColumn.Visible = true;
            this.trade_PartyAColumn.VisibleIndex = 7;
            this.trade_PartyAColumn.Width = 97;
            // 
            // trade_PartyBColumn
            // 
            this.trade_PartyBColumn.Caption = "Party B";
            this.trade_PartyBColumn.FieldName = "Party B";
            this.trade_PartyBColumn.MinWidth = 23;
            this.trade_PartyBColumn.Name = "trade_PartyBColumn";
            this.trade_PartyBColumn.Visible = true;
            this.trade_PartyBColumn.VisibleIndex = 8;
            this.trade_PartyBColumn.Width = 97;
            // 
            // trade_DirectionColumn
            // 
            this.trade_DirectionColumn.Caption = "Direction";
            this.trade_DirectionColumn.FieldName = "Direction";
            this.trade_DirectionColumn.MinWidth = 23;
            this.trade_DirectionColumn.Name = "trade_DirectionColumn";
            this.trade_DirectionColumn.Visible = true;
            this.trade_DirectionColumn.VisibleIndex = 9;
            this.trade_DirectionColumn.Width = 85;
            // 
            // toolTipController
            // 
            this.toolTipController.InitialDelay = 1;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // panelControl_TradeDescription
            // 
            this.panelControl_TradeDescription.Controls.Add(this.xtraTabControl_TradeDescription);
            this.panelControl_TradeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_TradeDescription.Location = new System.Drawing.Point(0, 0);
            this.panelControl_TradeDescription.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl_TradeDescription.Name = "panelControl_TradeDescription";
            this.panelControl_TradeDescription.Padding = new System.Windows.Forms.Padding(12);
            this.panelControl_TradeDescription.Size = new System.Drawing.Size(1195, 634);
            this.panelControl_TradeDescription.TabIndex = 1;
            // 
            // xtraTabControl_TradeDescription
            // 
            this.xtraTabControl_TradeDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl_TradeDescription.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl_TradeDescription.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabControl_TradeDescription.Name = "xtraTabControl_TradeDescription";
            this.xtraTabControl_TradeDescription.Size = new System.Drawing.Size(1171, 606);
            this.xtraTabControl_TradeDescription.TabIndex = 0;
            this.xtraTabControl_TradeDescription.ToolTipController = this.toolTipController;
            this.xtraTabControl_TradeDescription.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_TradeDescription_SelectedPageChanged);
            // 
            // barButtonItem_Create
            // 
            this.barButtonItem_Create.Caption = "Create";
            this.barButtonItem_Create.Id = 0;
            this.barButtonItem_Create.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.new_16x16;
            this.barButtonItem_Create.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.new_32x32;
            this.barButtonItem_Create.Name = "barButtonItem_Create";
            this.barButtonItem_Create.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem61 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem61 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem11 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem62 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem61.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem61.Appearance.Options.UseImage = true;
            toolTipTitleItem61.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem61.Text = "Create New Deal";
            toolTipItem61.LeftIndent = 6;
            toolTipItem61.Text = "Create a new deal from scratch without exporting from UTS frontend.";
            toolTipTitleItem62.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem62.Appearance.Options.UseImage = true;
            toolTipTitleItem62.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem62.LeftIndent = 6;
            toolTipTitleItem62.Text = "In order to minimize the risk of cancelling a deal, the new deal created is not " +
    "automatically affirmed onto MarkitWire.";
            superToolTip6.Items.Add(toolTipTitleItem61);
            superToolTip6.Items.Add(toolTipItem61);
            superToolTip6.Items.Add(toolTipSeparatorItem11);
            superToolTip6.Items.Add(toolTipTitleItem62);
            this.barButtonItem_Create.SuperTip = superToolTip6;
            this.barButtonItem_Create.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Create_ItemClick);
            // 
            // barButtonItem_Clone
            // 
            this.barButtonItem_Clone.Caption = "Clone";
            this.barButtonItem_Clone.Id = 4;
            this.barButtonItem_Clone.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.copy_16x16;
            this.barButtonItem_Clone.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.copy_32x32;
            this.barButtonItem_Clone.Name = "barButtonItem_Clone";
            this.barButtonItem_Clone.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem63 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem62 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem12 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem64 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem63.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem63.Appearance.Options.UseImage = true;
            toolTipTitleItem63.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem63.Text = "Clone Selected Deal";
            toolTipItem62.LeftIndent = 6;
            toolTipItem62.Text = "If a quote has been traded more than once and so you need to affirm more than on" +
    "ce, this button will save you time !";
            toolTipTitleItem64.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem64.Appearance.Options.UseImage = true;
            toolTipTitleItem64.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem64.LeftIndent = 6;
            toolTipTitleItem64.Text = "Everything is cloned ! Check the counterparties, broker fees and the other detai" +
    "ls of the deal.";
            superToolTip7.Items.Add(toolTipTitleItem63);
            superToolTip7.Items.Add(toolTipItem62);
            superToolTip7.Items.Add(toolTipSeparatorItem12);
            superToolTip7.Items.Add(toolTipTitleItem64);
            this.barButtonItem_Clone.SuperTip = superToolTip7;
            this.barButtonItem_Clone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Clone_ItemClick);
            // 
            // barButtonItem_Save
            // 
            this.barButtonItem_Save.Caption = "Save";
            this.barButtonItem_Save.Id = 1;
            this.barButtonItem_Save.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.exportfile_16x16;
            this.barButtonItem_Save.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.exportfile_32x32;
            this.barButtonItem_Save.Name = "barButtonItem_Save";
            this.barButtonItem_Save.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            superToolTip8.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem65 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem63 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem13 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem66 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem65.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem65.Appearance.Options.UseImage = true;
            toolTipTitleItem65.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem65.Text = "Save Your Modifications";
            toolTipItem63.LeftIndent = 6;
            toolTipItem63.Text = "Your modifications will be saved onto our server. Should you close MW Access,  y" +
    "ou will retrieved the saved information at opening.";
            toolTipTitleItem66.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem66.Appearance.Options.UseImage = true;
            toolTipTitleItem66.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem66.LeftIndent = 6;
            toolTipTitleItem66.Text = "This won\'t affirm the deal onto MarkitWire.";
            superToolTip8.Items.Add(toolTipTitleItem65);
            superToolTip8.Items.Add(toolTipItem63);
            superToolTip8.Items.Add(toolTipSeparatorItem13);
            superToolTip8.Items.Add(toolTipTitleItem66);
            this.barButtonItem_Save.SuperTip = superToolTip8;
            this.barButtonItem_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Save_ItemClick);
            // 
            // barEditItemBusy
            // 
            this.barEditItemBusy.CanOpenEdit = false;
            this.barEditItemBusy.Edit = this.repositoryItemPictureEdit1;
            this.barEditItemBusy.EditWidth = 20;
            this.barEditItemBusy.Id = 40;
            this.barEditItemBusy.Name = "barEditItemBusy";
            this.barEditItemBusy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barEditItemBusy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemPictureEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = "...";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // barButtonItem_SendToMarkitServ
            // 
            this.barButtonItem_SendToMarkitServ.Caption = "Send";
            this.barButtonItem_SendToMarkitServ.Id = 3;
            this.barButtonItem_SendToMarkitServ.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.SendMWAccess16;
            this.barButtonItem_SendToMarkitServ.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.SendMWAccess32;
            this.barButtonItem_SendToMarkitServ.Name = "barButtonItem_SendToMarkitServ";
            this.barButtonItem_SendToMarkitServ.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem1.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem1.Text = "Affirm Onto MarkitWire";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "If not rejected, your deal will be officialy affirmed  onto MarkitWire and it wil" +
    "l be assigned a <b>MarkitWire Trade Id</b>.";
            toolTipTitleItem2.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem2.Appearance.Options.UseImage = true;
            toolTipTitleItem2.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "The <b>MarkitWire Trade Id</b> is the unique trade id to provide when dealing wit" +
    "h MarkitWire support team.";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem1);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barButtonItem_SendToMarkitServ.SuperTip = superToolTip2;
            this.barButtonItem_SendToMarkitServ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SendToMarkitServ_ItemClick);
            // 
            // barButtonItem_Delete
            // 
            this.barButtonItem_Delete.Caption = "Delete";
            this.barButtonItem_Delete.Id = 2;
            this.barButtonItem_Delete.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.deletelist_16x16;
            this.barButtonItem_Delete.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.deletelist_32x32;
            this.barButtonItem_Delete.Name = "barButtonItem_Delete";
            this.barButtonItem_Delete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem3.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem3.Appearance.Options.UseImage = true;
            toolTipTitleItem3.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem3.Text = "Delete Deal From MarkitWire";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "As long as <b>none of the counterparties</b> has accepted the deal, you can tota" +
    "lly remove it from MarkitWire.";
            toolTipTitleItem4.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem4.Appearance.Options.UseImage = true;
            toolTipTitleItem4.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "Deal won\'t be visible from the counterparties anymore.";
            superToolTip4.Items.Add(toolTipTitleItem3);
            superToolTip4.Items.Add(toolTipItem3);
            superToolTip4.Items.Add(toolTipSeparatorItem3);
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.barButtonItem_Delete.SuperTip = superToolTip4;
            this.barButtonItem_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Delete_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Others";
            this.barSubItem2.Id = 34;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Discard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Withdraw),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_TradeHistory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_refreshData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_About, true)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItem_Discard
            // 
            this.barButtonItem_Discard.Caption = "Discard any change";
            this.barButtonItem_Discard.Id = 5;
            this.barButtonItem_Discard.Name = "barButtonItem_Discard";
            this.barButtonItem_Discard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Discard_ItemClick);
            // 
            // barButtonItem_Withdraw
            // 
            this.barButtonItem_Withdraw.Caption = "Withdraw";
            this.barButtonItem_Withdraw.Id = 35;
            this.barButtonItem_Withdraw.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.edit_16x16;
            this.barButtonItem_Withdraw.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.edit_32x32;
            this.barButtonItem_Withdraw.Name = "barButtonItem_Withdraw";
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem5.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem5.Appearance.Options.UseImage = true;
            toolTipTitleItem5.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem5.Text = "Withdraw Deal From MarkitWire";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "As long as <b>none of the counterparties</b> has accepted the deal, you can pull" +
    " it back from MarkitWire and amend it.";
            toolTipTitleItem6.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem6.Appearance.Options.UseImage = true;
            toolTipTitleItem6.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "Deal will still be visible by counterparties but they won\'t be able to accept it" +
    ".";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem5);
            superToolTip3.Items.Add(toolTipSeparatorItem4);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.barButtonItem_Withdraw.SuperTip = superToolTip3;
            this.barButtonItem_Withdraw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Withdraw_ItemClick);
            // 
            // barButtonItem_TradeHistory
            // 
            this.barButtonItem_TradeHistory.Caption = "Trade history...";
            this.barButtonItem_TradeHistory.Id = 39;
            this.barButtonItem_TradeHistory.Name = "barButtonItem_TradeHistory";
            this.barButtonItem_TradeHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TradeHistory_ItemClick);
            // 
            // barButtonItem_refreshData
            // 
            this.barButtonItem_refreshData.ActAsDropDown = true;
            this.barButtonItem_refreshData.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_refreshData.Caption = "Refresh";
            this.barButtonItem_refreshData.DropDownControl = this.popupMenuRefresh;
            this.barButtonItem_refreshData.Id = 42;
            this.barButtonItem_refreshData.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.animatedReload;
            this.barButtonItem_refreshData.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.animatedReload;
            this.barButtonItem_refreshData.Name = "barButtonItem_refreshData";
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem67 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem64 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem14 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem68 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem67.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem67.Appearance.Options.UseImage = true;
            toolTipTitleItem67.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem67.Text = "Refresh Reference Data";
            toolTipItem64.LeftIndent = 6;
            toolTipItem64.Text = "Recipient names missing, new underlying just added... Press this button to downl" +
    "oad the new data.";
            toolTipTitleItem68.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem68.Appearance.Options.UseImage = true;
            toolTipTitleItem68.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem68.LeftIndent = 6;
            toolTipTitleItem68.Text = "This action will be most of time, performed in collaboration with the Norrizo s" +
    "upport.";
            superToolTip9.Items.Add(toolTipTitleItem67);
            superToolTip9.Items.Add(toolTipItem64);
            superToolTip9.Items.Add(toolTipSeparatorItem14);
            superToolTip9.Items.Add(toolTipTitleItem68);
            this.barButtonItem_refreshData.SuperTip = superToolTip9;
            // 
            // popupMenuRefresh
            // 
            this.popupMenuRefresh.ItemLinks.Add(this.barButtonItemRefresh);
            this.popupMenuRefresh.ItemLinks.Add(this.barButtonItemReloadParticipants);
            this.popupMenuRefresh.ItemLinks.Add(this.barButtonMasterAgreement);
            this.popupMenuRefresh.Name = "popupMenuRefresh";
            this.popupMenuRefresh.Ribbon = this.toolbar;
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "Refresh";
            this.barButtonItemRefresh.Id = 8;
            this.barButtonItemRefresh.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.animatedReload;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barButtonItemReloadParticipants
            // 
            this.barButtonItemReloadParticipants.Caption = "Reload participants...";
            this.barButtonItemReloadParticipants.Id = 7;
            this.barButtonItemReloadParticipants.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.SendMWAccess32;
            this.barButtonItemReloadParticipants.Name = "barButtonItemReloadParticipants";
            this.barButtonItemReloadParticipants.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReloadParticipants_ItemClick);
            // 
            // barButtonMasterAgreement
            // 
            this.barButtonMasterAgreement.Caption = "Master agreements...";
            this.barButtonMasterAgreement.Id = 9;
            this.barButtonMasterAgreement.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.grid_32x32;
            this.barButtonMasterAgreement.Name = "barButtonMasterAgreement";
            this.barButtonMasterAgreement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonMasterAgreement_ItemClick);
            // 
            // toolbar
            // 
            this.toolbar.AllowMinimizeRibbon = false;
            this.toolbar.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.toolbar.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(35, 37, 35, 37);
            // 
            // 
            // 
            this.toolbar.ExpandCollapseItem.Id = 0;
            this.toolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.toolbar.ExpandCollapseItem,
            this.toolbar.SearchEditItem,
            this.barButtonItem_SendToMarkitServBusy,
            this.barButtonItem_refreshDataBusy,
            this.barButtonItem_ShowPrevious,
            this.barButtonItem_History,
            this.barButtonItemReloadParticipants,
            this.barButtonItemRefresh,
            this.barButtonMasterAgreement});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.MaxItemId = 10;
            this.toolbar.Name = "toolbar";
            this.toolbar.OptionsMenuMinWidth = 385;
            this.toolbar.OptionsPageCategories.ShowCaptions = false;
            this.toolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.toolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEditSend,
            this.repositoryItemPictureEdit3,
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEditRefreshBusy});
            this.toolbar.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.toolbar.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.toolbar.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.toolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.toolbar.ShowQatLocationSelector = false;
            this.toolbar.ShowToolbarCustomizeItem = false;
            this.toolbar.Size = new System.Drawing.Size(1197, 122);
            this.toolbar.StatusBar = this.ribbonStatusBar1;
            this.toolbar.Toolbar.ShowCustomizeItem = false;
            this.toolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_SendToMarkitServBusy
            // 
            this.barButtonItem_SendToMarkitServBusy.AllowRightClickInMenu = false;
            this.barButtonItem_SendToMarkitServBusy.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonItem_SendToMarkitServBusy.CanOpenEdit = false;
            this.barButtonItem_SendToMarkitServBusy.Edit = this.repositoryItemPictureEditSend;
            this.barButtonItem_SendToMarkitServBusy.EditHeight = 64;
            this.barButtonItem_SendToMarkitServBusy.EditWidth = 32;
            this.barButtonItem_SendToMarkitServBusy.Enabled = false;
            this.barButtonItem_SendToMarkitServBusy.Id = 1;
            this.barButtonItem_SendToMarkitServBusy.ItemAppearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.barButtonItem_SendToMarkitServBusy.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barButtonItem_SendToMarkitServBusy.Name = "barButtonItem_SendToMarkitServBusy";
            // 
            // repositoryItemPictureEditSend
            // 
            this.repositoryItemPictureEditSend.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemPictureEditSend.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemPictureEditSend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEditSend.Caption.Offset = new System.Drawing.Point(0, 10);
            this.repositoryItemPictureEditSend.Caption.Text = "Send";
            this.repositoryItemPictureEditSend.Name = "repositoryItemPictureEditSend";
            this.repositoryItemPictureEditSend.NullText = "..";
            this.repositoryItemPictureEditSend.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.repositoryItemPictureEditSend.PictureAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.repositoryItemPictureEditSend.ShowMenu = false;
            this.repositoryItemPictureEditSend.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemPictureEditSend.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // barButtonItem_refreshDataBusy
            // 
            this.barButtonItem_refreshDataBusy.AllowRightClickInMenu = false;
            this.barButtonItem_refreshDataBusy.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonItem_refreshDataBusy.CanOpenEdit = false;
            this.barButtonItem_refreshDataBusy.Edit = this.repositoryItemPictureEditRefreshBusy;
            this.barButtonItem_refreshDataBusy.EditHeight = 64;
            this.barButtonItem_refreshDataBusy.EditWidth = 40;
            this.barButtonItem_refreshDataBusy.Enabled = false;
            this.barButtonItem_refreshDataBusy.Id = 4;
            this.barButtonItem_refreshDataBusy.Name = "barButtonItem_refreshDataBusy";
            this.barButtonItem_refreshDataBusy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemPictureEditRefreshBusy
            // 
            this.repositoryItemPictureEditRefreshBusy.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemPictureEditRefreshBusy.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.repositoryItemPictureEditRefreshBusy.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemPictureEditRefreshBusy.AppearanceDisabled.Options.UseForeColor = true;
            this.repositoryItemPictureEditRefreshBusy.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEditRefreshBusy.Caption.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.repositoryItemPictureEditRefreshBusy.Caption.ContentPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemPictureEditRefreshBusy.Caption.Offset = new System.Drawing.Point(0, 13);
            this.repositoryItemPictureEditRefreshBusy.Caption.Text = "Refresh";
            this.repositoryItemPictureEditRefreshBusy.Name = "repositoryItemPictureEditRefreshBusy";
            this.repositoryItemPictureEditRefreshBusy.NullText = "..";
            this.repositoryItemPictureEditRefreshBusy.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.repositoryItemPictureEditRefreshBusy.ShowMenu = false;
            this.repositoryItemPictureEditRefreshBusy.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            // 
            // barButtonItem_ShowPrevious
            // 
            this.barButtonItem_ShowPrevious.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem_ShowPrevious.Caption = "Show previous";
            this.barButtonItem_ShowPrevious.Id = 5;
            this.barButtonItem_ShowPrevious.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.historyitem_32x32;
            this.barButtonItem_ShowPrevious.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.historyitem_32x32;
            this.barButtonItem_ShowPrevious.Name = "barButtonItem_ShowPrevious";
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem69 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem65 = new DevExpress.Utils.ToolTipItem();
            toolTipTitleItem69.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem69.Appearance.Options.UseImage = true;
            toolTipTitleItem69.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem69.Text = "Show previous deal";
            toolTipItem65.LeftIndent = 6;
            toolTipItem65.Text = "Show or hide the last week\'s deals in the grid.";
            superToolTip10.Items.Add(toolTipTitleItem69);
            superToolTip10.Items.Add(toolTipItem65);
            this.barButtonItem_ShowPrevious.SuperTip = superToolTip10;
            this.barButtonItem_ShowPrevious.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ShowPrevious_ItemClick);
            // 
            // barButtonItem_History
            // 
            this.barButtonItem_History.Caption = "History...";
            this.barButtonItem_History.Id = 6;
            this.barButtonItem_History.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.switchtimescalesto_16x16;
            this.barButtonItem_History.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.switchtimescalesto_32x32;
            this.barButtonItem_History.Name = "barButtonItem_History";
            // create the Super Tip
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem70 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem66 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem71 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem70.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem70.Appearance.Options.UseImage = true;
            toolTipTitleItem70.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            toolTipTitleItem70.Text = "Retrive deals from the past";
            toolTipItem66.LeftIndent = 6;
            toolTipItem66.Text = "Only deals effectively recorded into MarkitwireServ will be retrieve.";
            toolTipTitleItem71.Appearance.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem71.Appearance.Options.UseImage = true;
            toolTipTitleItem71.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.suggestion_16x16;
            toolTipTitleItem71.LeftIndent = 6;
            toolTipTitleItem71.Text = "This grid can be usefull for invoicing purposes.";
            superToolTip11.Items.Add(toolTipTitleItem70);
            superToolTip11.Items.Add(toolTipItem66);
            superToolTip11.Items.Add(toolTipTitleItem71);
            this.barButtonItem_History.SuperTip = superToolTip11;
            this.barButtonItem_History.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_History_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.editRibbonPageGroup,
            this.mwRibbonPageGroup,
            this.miscRibbonPageGroup,
            this.ribbonPageGroupDebug});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "MainMenu";
            // 
            // editRibbonPageGroup
            // 
            this.editRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.editRibbonPageGroup.ItemLinks.Add(this.barButtonItem_Create, "N");
            this.editRibbonPageGroup.ItemLinks.Add(this.barButtonItem_Clone, "C");
            this.editRibbonPageGroup.ItemLinks.Add(this.barButtonItem_Save, "Q");
            this.editRibbonPageGroup.Name = "editRibbonPageGroup";
            this.editRibbonPageGroup.Text = "Edit";
            // 
            // mwRibbonPageGroup
            // 
            this.mwRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.mwRibbonPageGroup.ItemLinks.Add(this.barButtonItem_SendToMarkitServ, "S");
            this.mwRibbonPageGroup.ItemLinks.Add(this.barButtonItem_SendToMarkitServBusy);
            this.mwRibbonPageGroup.ItemLinks.Add(this.barButtonItem_Withdraw, "W");
            this.mwRibbonPageGroup.ItemLinks.Add(this.barButtonItem_Delete, "D");
            this.mwRibbonPageGroup.Name = "mwRibbonPageGroup";
            this.mwRibbonPageGroup.Text = "MarkitWire";
            // 
            // miscRibbonPageGroup
            // 
            this.miscRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.miscRibbonPageGroup.ItemLinks.Add(this.barButtonItem_refreshData, false, "R", "", true);
            this.miscRibbonPageGroup.ItemLinks.Add(this.barButtonItem_refreshDataBusy);
            this.miscRibbonPageGroup.ItemLinks.Add(this.barButtonItem_ShowPrevious);
            this.miscRibbonPageGroup.ItemLinks.Add(this.barButtonItem_History);
            this.miscRibbonPageGroup.ItemLinks.Add(this.barButtonItem_About, "A");
            this.miscRibbonPageGroup.ItemLinks.Add(this.barSubItem2);
            this.miscRibbonPageGroup.Name = "miscRibbonPageGroup";
            this.miscRibbonPageGroup.Text = "Misc.";
            // 
            // barButtonItem_About
            // 
            this.barButtonItem_About.Caption = "About...";
            this.barButtonItem_About.Id = 44;
            this.barButtonItem_About.ImageOptions.Image = global::Norrizo.MwAccess.Client.Properties.Resources.info_16x16;
            this.barButtonItem_About.ImageOptions.LargeImage = global::Norrizo.MwAccess.Client.Properties.Resources.info_32x32;
            this.barButtonItem_About.Name = "barButtonItem_About";
        }

        #endregion
    }
}
