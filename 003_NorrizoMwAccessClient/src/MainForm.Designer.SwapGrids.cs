/*
 * Sets captions, masked editors, column order and add/remove leg buttons for the variance,
 * dividend and equity swap grids on tab pages that start hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.MwAccess.Client
{
	public partial class MainForm : DevExpress.XtraEditors.XtraForm
	{
		private void InitializeComponentPart7()
		{
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Name.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Name";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.Caption = "Mult.";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.FieldName = "Multiplier";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.VisibleIndex = 5;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.Mask.EditMask = "###,###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Caption = "LE A";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.ColumnEdit = this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.FieldName = "LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.VisibleIndex = 4;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Width = 87;
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Items.AddRange(new object[] {
            "Buys",
            "Sells"});
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.Name = "repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection";
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.Caption = "Vega Notional";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.FieldName = "VegaNotional";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.VisibleIndex = 6;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional.Mask.EditMask = "###,###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Caption = "Year";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.FieldName = "ExpiryDateYear";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.VisibleIndex = 7;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Mask.EditMask = "D";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Caption = "Month";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.FieldName = "ExpiryDateMonth";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.VisibleIndex = 8;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Mask.EditMask = "D";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.Caption = "Expiry";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.ColumnEdit = this.repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.FieldName = "ExpiryDate";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.VisibleIndex = 9;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate.Width = 87;
            this.repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate.AutoHeight = false;
            this.repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate.Name = "repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Caption = "Vol. Strike";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.FieldName = "VolatilityStrike";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.VisibleIndex = 10;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.Caption = "Prevents Update Propagating";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.ColumnEdit = this.repositoryItemCheckEdit_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.FieldName = "PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.VisibleIndex = 11;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.Width = 87;
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.AutoHeight = false;
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating.Name = "repositoryItemCheckEdit_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating";
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode.Name = "repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode";
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Controls.Add(this.gridControl_TradeSet_EQ_TradeDivSwap);
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Controls.Add(this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove);
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Controls.Add(this.simpleButton_TradeSet_EQ_TradeDivSwap_Add);
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Name = "xtraTabPage_TradeSet_EQ_DividendSwaps";
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.PageVisible = false;
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_EQ_DividendSwaps.Text = "Dividend Swaps";
            this.gridControl_TradeSet_EQ_TradeDivSwap.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl_TradeSet_EQ_TradeDivSwap.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeDivSwap.Location = new System.Drawing.Point(9, 73);
            this.gridControl_TradeSet_EQ_TradeDivSwap.MainView = this.gridView_TradeSet_EQ_TradeDivSwap;
            this.gridControl_TradeSet_EQ_TradeDivSwap.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeDivSwap.Name = "gridControl_TradeSet_EQ_TradeDivSwap";
            this.gridControl_TradeSet_EQ_TradeDivSwap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_LegName,
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier,
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection,
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_NumberOfUnits,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears,
            this.repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn,
            this.repositoryItemCheckedComboBoxEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating,
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating});
            this.gridControl_TradeSet_EQ_TradeDivSwap.Size = new System.Drawing.Size(1144, 458);
            this.gridControl_TradeSet_EQ_TradeDivSwap.TabIndex = 34;
            this.gridControl_TradeSet_EQ_TradeDivSwap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TradeSet_EQ_TradeDivSwap});
            this.gridView_TradeSet_EQ_TradeDivSwap.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn,
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating});
            this.gridView_TradeSet_EQ_TradeDivSwap.DetailHeight = 431;
            this.gridView_TradeSet_EQ_TradeDivSwap.GridControl = this.gridControl_TradeSet_EQ_TradeDivSwap;
            this.gridView_TradeSet_EQ_TradeDivSwap.Name = "gridView_TradeSet_EQ_TradeDivSwap";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.Caption = "Leg";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.FieldName = "Id";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_Id";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.VisibleIndex = 0;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Id.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.Caption = "Trade";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.FieldName = "BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.VisibleIndex = 1;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.Caption = "State";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.FieldName = "TradeState";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_TradeState";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.VisibleIndex = 2;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_TradeState.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.Caption = "Leg Name";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_LegName;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.FieldName = "Name";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_LegName";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.VisibleIndex = 3;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegName.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_LegName.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_LegName.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_LegName";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.Caption = "Multiplier";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.FieldName = "Multiplier";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.VisibleIndex = 4;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier.Mask.EditMask = "###,###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Caption = "LE A (variable)";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.ColumnEdit = this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.FieldName = "LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.VisibleIndex = 5;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Width = 87;
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Items.AddRange(new object[] {
            "Pay",
            "Rec"});
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection.Name = "repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Caption = "Units";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.FieldName = "NumberOfUnits";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.VisibleIndex = 6;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Mask.EditMask = "N0";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.Caption = "Years";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.FieldName = "NumberOfYears";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.VisibleIndex = 7;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears.Mask.EditMask = "#0";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn.Caption = "Start on";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn.FieldName = "StartOn";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_StartOn";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_StartOn.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn.Caption = "End on";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn.FieldName = "EndOn";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_EndOn";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_EndOn.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Caption = "Prevents update propagating";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.ColumnEdit = this.repositoryItemCheckEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.FieldName = "PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Name = "gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.VisibleIndex = 8;
            this.gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Width = 87;
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.AutoHeight = false;
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Name = "repositoryItemCheckEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating";
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode.Name = "repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode";
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_NumberOfUnits.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_NumberOfUnits.Name = "repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_NumberOfUnits";
            this.repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn.AutoHeight = false;
            this.repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn.Name = "repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn";
            this.repositoryItemCheckedComboBoxEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating.Name = "repositoryItemCheckedComboBoxEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating";
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.Location = new System.Drawing.Point(9, 43);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.Name = "simpleButton_TradeSet_EQ_TradeDivSwap_Remove";
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.Size = new System.Drawing.Size(160, 23);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.TabIndex = 33;
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.Text = "Remove the selected leg";
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeDivSwap_Remove_Click);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.Location = new System.Drawing.Point(9, 15);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.Name = "simpleButton_TradeSet_EQ_TradeDivSwap_Add";
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.Size = new System.Drawing.Size(160, 23);
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.TabIndex = 32;
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.Text = "Add a new leg";
            this.simpleButton_TradeSet_EQ_TradeDivSwap_Add.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeDivSwap_Add_Click);
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Controls.Add(this.gridControl_TradeSet_EQ_TradeEquitySwap);
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Controls.Add(this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove);
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Controls.Add(this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add);
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Name = "xtraTabPage_TradeSet_EQ_EquitySwaps";
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.PageVisible = false;
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_EQ_EquitySwaps.Text = "Equity Swaps";
            this.gridControl_TradeSet_EQ_TradeEquitySwap.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl_TradeSet_EQ_TradeEquitySwap.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeEquitySwap.Location = new System.Drawing.Point(9, 73);
            this.gridControl_TradeSet_EQ_TradeEquitySwap.MainView = this.gridView_TradeSet_EQ_TradeEquitySwap;
            this.gridControl_TradeSet_EQ_TradeEquitySwap.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeEquitySwap.Name = "gridControl_TradeSet_EQ_TradeEquitySwap";
            this.gridControl_TradeSet_EQ_TradeEquitySwap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice,
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits,
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier,
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_LegName});
            this.gridControl_TradeSet_EQ_TradeEquitySwap.Size = new System.Drawing.Size(1144, 458);
            this.gridControl_TradeSet_EQ_TradeEquitySwap.TabIndex = 36;
            this.gridControl_TradeSet_EQ_TradeEquitySwap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TradeSet_EQ_TradeEquitySwap});
            this.gridView_TradeSet_EQ_TradeEquitySwap.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice,
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating});
            this.gridView_TradeSet_EQ_TradeEquitySwap.DetailHeight = 431;
            this.gridView_TradeSet_EQ_TradeEquitySwap.GridControl = this.gridControl_TradeSet_EQ_TradeEquitySwap;
            this.gridView_TradeSet_EQ_TradeEquitySwap.Name = "gridView_TradeSet_EQ_TradeEquitySwap";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.Caption = "Leg";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.FieldName = "Id";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_Id";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.VisibleIndex = 0;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Id.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.Caption = "Trade";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.FieldName = "BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.VisibleIndex = 1;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.Caption = "State";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.FieldName = "TradeState";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.VisibleIndex = 2;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.Caption = "Leg Name";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_LegName;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.FieldName = "Name";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_LegName";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.VisibleIndex = 3;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegName.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_LegName.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_LegName.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_LegName";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.Caption = "Multiplier";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.FieldName = "Multiplier";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.VisibleIndex = 4;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier.Mask.EditMask = "###,###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Caption = "LE A (EQ perf.)";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.ColumnEdit = this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.FieldName = "LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.VisibleIndex = 5;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Width = 87;
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Items.AddRange(new object[] {
            "Pay",
            "Rec"});
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection.Name = "repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Caption = "Number of units";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.FieldName = "NumberOfUnits";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.VisibleIndex = 6;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Mask.EditMask = "###,###,###,###,##0";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.Caption = "Tenor";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.ColumnEdit = this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.FieldName = "Tenor";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.VisibleIndex = 7;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor.Width = 87;
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor.Items.AddRange(new object[] {
            "1w",
            "2w",
            "3w",
            "1m",
            "2m",
            "3m",
            "4m",
            "5m",
            "6m",
            "9m",
            "1y",
            "1y1m",
            "1y6m",
            "2y",
            "3y",
            "4y",
            "5y",
            "6y",
            "7y",
            "8y",
            "9y",
            "10y",
            "11y",
            "12y",
            "13y",
            "14y",
            "15y",
            "20y",
            "25y",
            "30y",
            "40y",
            "50y"});
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor.Name = "repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate.Caption = "Termination";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate.FieldName = "EquityTerminationDate";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.Caption = "InitialPrice";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.FieldName = "InitialPrice";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.VisibleIndex = 8;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice.Mask.EditMask = "###,###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.Caption = "Prevents update propagating";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.ColumnEdit = this.repositoryItemCheckEdit_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.FieldName = "PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.Name = "gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.VisibleIndex = 9;
            this.gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.Width = 87;
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.AutoHeight = false;
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating.Name = "repositoryItemCheckEdit_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating";
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode.Name = "repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode";
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.Location = new System.Drawing.Point(9, 43);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.Name = "simpleButton_TradeSet_EQ_TradeEquitySwap_Remove";
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.Size = new System.Drawing.Size(160, 23);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.TabIndex = 35;
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.Text = "Remove the selected leg";
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeEquitySwap_Remove_Click);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.Location = new System.Drawing.Point(9, 15);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.Name = "simpleButton_TradeSet_EQ_TradeEquitySwap_Add";
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.Size = new System.Drawing.Size(160, 23);
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.TabIndex = 34;
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.Text = "Add a new leg";
            this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeEquitySwap_Add_Click);
            this.xtraTabPage_TradeSet_XX_to_be_developed.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_XX_to_be_developed.Name = "xtraTabPage_TradeSet_XX_to_be_developed";
            this.xtraTabPage_TradeSet_XX_to_be_developed.PageVisible = false;
            this.xtraTabPage_TradeSet_XX_to_be_developed.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_XX_to_be_developed.Text = "(to be developed)";
            this.xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(this.comboBoxEdit_TradeSet_DeltaShare_Buyer);
            this.xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(this.textEdit_TradeSet_DeltaShare_Price);
		}
    }
}
