/*
 * Sets up the option-leg editors and grid of the equity trade set page, including column order,
 * numeric masks and fixed choice lists. It also lays out the hidden Variance Swaps page with its
 * add and remove buttons and its leg grid.
 */
namespace Norrizo.MwAccess.Client
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml.Schema;
    using DataSetFactory;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.Utils.Serializing;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Helpers;
    using DevExpress.XtraLayout.Resizing;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.API.Native;
    using MwAccessCommon;
    using Color = System.Drawing.Color;
    using Control = System.Windows.Forms.Control;
    using Font = System.Drawing.Font;

    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The combo editors use DisableTextEditor, so a cell accepts only a listed value; sorting,
        /// grouping, filtering and column moving are turned off in the option grid.
        /// </summary>
        private void InitializeComponentPart6()
        {
            (checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.Properties as DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit).Caption = "  : Mono-Expiry";
            this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.Size = new System.Drawing.Size(113, 24);
            this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.TabIndex = 26;
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Location = new System.Drawing.Point(84, 126);
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Name = "textEdit_TradeSet_EQ_TradeOption_PaymentAmount";
            (this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).Appearance.Options.UseTextOptions = true;
            (this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Properties.Mask.EditMask = "N";
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            (this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).ReadOnly = true;
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.Size = new System.Drawing.Size(133, 22);
            this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount.TabIndex = 25;
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Location = new System.Drawing.Point(14, 124);
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Name = "labelControl_TradeSet_EQ_TradeOption_PaymentAmount";
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Size = new System.Drawing.Size(63, 25);
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.TabIndex = 24;
            this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount.Text = "Amount:";
            this.textEdit_TradeSet_EQ_TradeOption_Price.Location = new System.Drawing.Point(84, 92);
            this.textEdit_TradeSet_EQ_TradeOption_Price.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_Price.Name = "textEdit_TradeSet_EQ_TradeOption_Price";
            this.textEdit_TradeSet_EQ_TradeOption_Price.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            (this.textEdit_TradeSet_EQ_TradeOption_Price.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).Appearance.Options.UseTextOptions = true;
            (this.textEdit_TradeSet_EQ_TradeOption_Price.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_Price.Properties.Mask.EditMask = "###,###,###,##0.00####";
            this.textEdit_TradeSet_EQ_TradeOption_Price.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_Price.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_EQ_TradeOption_Price.Size = new System.Drawing.Size(79, 22);
            this.textEdit_TradeSet_EQ_TradeOption_Price.TabIndex = 23;
            this.labelControl_TradeSet_EQ_TradeOption_Price.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_Price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_Price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_Price.Location = new System.Drawing.Point(16, 91);
            this.labelControl_TradeSet_EQ_TradeOption_Price.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_Price.Name = "labelControl_TradeSet_EQ_TradeOption_Price";
            this.labelControl_TradeSet_EQ_TradeOption_Price.Size = new System.Drawing.Size(61, 25);
            this.labelControl_TradeSet_EQ_TradeOption_Price.TabIndex = 22;
            this.labelControl_TradeSet_EQ_TradeOption_Price.Text = "Price:";
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Location = new System.Drawing.Point(8, 20);
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Name = "labelControl_TradeSet_EQ_TradeOption_Quantity";
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Size = new System.Drawing.Size(69, 25);
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.TabIndex = 18;
            this.labelControl_TradeSet_EQ_TradeOption_Quantity.Text = "Quantity:";
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Location = new System.Drawing.Point(84, 21);
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Name = "textEdit_TradeSet_EQ_TradeOption_Quantity";
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            (this.textEdit_TradeSet_EQ_TradeOption_Quantity.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).Appearance.Options.UseTextOptions = true;
            (this.textEdit_TradeSet_EQ_TradeOption_Quantity.Properties as DevExpress.XtraEditors.Repository.RepositoryItem).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Properties.Mask.EditMask = "N0";
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.Size = new System.Drawing.Size(133, 22);
            this.textEdit_TradeSet_EQ_TradeOption_Quantity.TabIndex = 19;
            this.gridControl_TradeSet_EQ_TradeOption.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.gridControl_TradeSet_EQ_TradeOption.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeOption.Location = new System.Drawing.Point(19, 191);
            this.gridControl_TradeSet_EQ_TradeOption.MainView = this.gridView_TradeSet_EQ_Options;
            this.gridControl_TradeSet_EQ_TradeOption.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeOption.Name = "gridControl_TradeSet_EQ_TradeOption";
            this.gridControl_TradeSet_EQ_TradeOption.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection,
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions,
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType,
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage,
            this.repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew});
            this.gridControl_TradeSet_EQ_TradeOption.Size = new System.Drawing.Size(1149, 395);
            this.gridControl_TradeSet_EQ_TradeOption.TabIndex = 44;
            this.gridControl_TradeSet_EQ_TradeOption.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TradeSet_EQ_Options});
            this.gridView_TradeSet_EQ_Options.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_TradeSet_EQ_TradeOption_Id,
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId,
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState,
            this.gridColumn_TradeSet_EQ_TradeOption_Name,
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier,
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType,
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel,
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny,
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel,
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection,
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions,
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear,
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth,
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate,
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage,
            this.gridColumn_TradeSet_EQ_TradeOption_Strike,
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency,
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage,
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption,
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency,
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount,
            this.gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating,
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy,
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic});
            this.gridView_TradeSet_EQ_Options.DetailHeight = 431;
            this.gridView_TradeSet_EQ_Options.GridControl = this.gridControl_TradeSet_EQ_TradeOption;
            this.gridView_TradeSet_EQ_Options.Name = "gridView_TradeSet_EQ_Options";
            this.gridView_TradeSet_EQ_Options.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_TradeSet_EQ_Options.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_TradeSet_EQ_Options.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_TradeSet_EQ_Options.OptionsCustomization.AllowFilter = false;
            this.gridView_TradeSet_EQ_Options.OptionsCustomization.AllowGroup = false;
            this.gridView_TradeSet_EQ_Options.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_TradeSet_EQ_Options.OptionsCustomization.AllowSort = false;
            this.gridView_TradeSet_EQ_Options.OptionsMenu.EnableColumnMenu = false;
            this.gridView_TradeSet_EQ_Options.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView_TradeSet_EQ_Options.OptionsView.ColumnAutoWidth = false;
            this.gridView_TradeSet_EQ_Options.OptionsView.ShowGroupPanel = false;
            this.gridView_TradeSet_EQ_Options.HiddenEditor += new System.EventHandler(this.gridView_TradeSet_EQ_Options_HiddenEditor);
            this.gridView_TradeSet_EQ_Options.ShownEditor += new System.EventHandler(this.gridView_TradeSet_EQ_Options_ShownEditor);
            this.gridColumn_TradeSet_EQ_TradeOption_Id.Caption = "Leg";
            this.gridColumn_TradeSet_EQ_TradeOption_Id.FieldName = "Id";
            this.gridColumn_TradeSet_EQ_TradeOption_Id.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_Id.Name = "gridColumn_TradeSet_EQ_TradeOption_Id";
            this.gridColumn_TradeSet_EQ_TradeOption_Id.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_Id.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_Id.VisibleIndex = 0;
            this.gridColumn_TradeSet_EQ_TradeOption_Id.Width = 47;
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.Caption = "Trade";
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.FieldName = "BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.Name = "gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.VisibleIndex = 1;
            this.gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId.Width = 47;
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.Caption = "State";
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.FieldName = "TradeState";
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.Name = "gridColumn_TradeSet_EQ_TradeOption_TradeState";
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.VisibleIndex = 2;
            this.gridColumn_TradeSet_EQ_TradeOption_TradeState.Width = 121;
            this.gridColumn_TradeSet_EQ_TradeOption_Name.Caption = "Leg Name";
            this.gridColumn_TradeSet_EQ_TradeOption_Name.FieldName = "Name";
            this.gridColumn_TradeSet_EQ_TradeOption_Name.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_Name.Name = "gridColumn_TradeSet_EQ_TradeOption_Name";
            this.gridColumn_TradeSet_EQ_TradeOption_Name.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_Name.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_Name.VisibleIndex = 3;
            this.gridColumn_TradeSet_EQ_TradeOption_Name.Width = 84;
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.Caption = "Mult.";
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier;
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.FieldName = "Multiplier";
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.Name = "gridColumn_TradeSet_EQ_TradeOption_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.VisibleIndex = 4;
            this.gridColumn_TradeSet_EQ_TradeOption_Multiplier.Width = 47;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier.Mask.EditMask = "##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier";
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.Caption = "Type";
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.ColumnEdit = this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType;
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.FieldName = "DerivativeType";
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.Name = "gridColumn_TradeSet_EQ_TradeOption_DerivativeType";
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.VisibleIndex = 5;
            this.gridColumn_TradeSet_EQ_TradeOption_DerivativeType.Width = 56;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType.Items.AddRange(new object[] {
            "AC",
            "AP",
            "EC",
            "EP"});
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType.Name = "repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType";
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.Caption = "Hedge Level";
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel;
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.FieldName = "HedgeLevel";
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.Name = "gridColumn_TradeSet_EQ_TradeOption_HedgeLevel";
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.VisibleIndex = 6;
            this.gridColumn_TradeSet_EQ_TradeOption_HedgeLevel.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel";
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Caption = "Basis";
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny;
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.FieldName = "BasisIfAny";
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Name = "gridColumn_TradeSet_EQ_TradeOption_BasisIfAny";
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.VisibleIndex = 7;
            this.gridColumn_TradeSet_EQ_TradeOption_BasisIfAny.Width = 56;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny";
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Caption = "Cash Level";
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel;
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.FieldName = "ImpliedLevel";
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Name = "gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel";
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.VisibleIndex = 8;
            this.gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.Caption = "LE A";
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.ColumnEdit = this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection;
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.FieldName = "LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.Name = "gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection";
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.VisibleIndex = 9;
            this.gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection.Width = 56;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection.Items.AddRange(new object[] {
            "Buys",
            "Sells"});
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection.Name = "repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection";
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.Caption = "Quantity";
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions;
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.FieldName = "NumberOfOptions";
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.Name = "gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions";
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.VisibleIndex = 10;
            this.gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions.Mask.EditMask = "N0";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear.Caption = "Year";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear.FieldName = "ExpiryDateYear";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear.Name = "gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear.Width = 56;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear.Mask.EditMask = "D";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth.Caption = "Month";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth.FieldName = "ExpiryDateMonth";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth.Name = "gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth.Width = 56;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth.Mask.EditMask = "D2";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.Caption = "Expiry";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.ColumnEdit = this.repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.FieldName = "ExpiryDate";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.Name = "gridColumn_TradeSet_EQ_TradeOption_ExpiryDate";
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.VisibleIndex = 11;
            this.gridColumn_TradeSet_EQ_TradeOption_ExpiryDate.Width = 87;
            this.repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew.AutoHeight = false;
            this.repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew.Name = "repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.Caption = "Strike%";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.FieldName = "StrikePercentage";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.Name = "gridColumn_TradeSet_EQ_TradeOption_StrikePercentage";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.VisibleIndex = 12;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikePercentage.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage";
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.Caption = "Strike";
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike;
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.FieldName = "Strike";
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.Name = "gridColumn_TradeSet_EQ_TradeOption_Strike";
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.VisibleIndex = 13;
            this.gridColumn_TradeSet_EQ_TradeOption_Strike.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Caption = "Str. Curr.";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.FieldName = "StrikeCurrency";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Name = "gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency";
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.VisibleIndex = 14;
            this.gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency.Width = 56;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Caption = "Price%";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.FieldName = "PricePerOptionPercentage";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Name = "gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.VisibleIndex = 15;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Mask.EditMask = "###,###,###,##0.00###";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.Caption = "Price";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.FieldName = "PricePerOption";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.Name = "gridColumn_TradeSet_EQ_TradeOption_PricePerOption";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.VisibleIndex = 16;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOption.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.Caption = "Pr. Curr.";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.FieldName = "PricePerOptionCurrency";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.Name = "gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency";
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.VisibleIndex = 17;
            this.gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency.Width = 56;
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.Caption = "Amount";
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount;
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.FieldName = "PaymentAmount";
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.Name = "gridColumn_TradeSet_EQ_TradeOption_PaymentAmount";
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.VisibleIndex = 18;
            this.gridColumn_TradeSet_EQ_TradeOption_PaymentAmount.Width = 112;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount.AutoHeight = false;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount.Mask.EditMask = "###,###,###,##0.00####";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount.Name = "repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount";
            this.repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating.Caption = "Prevents update propagating?";
            this.gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating.FieldName = "PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating.Name = "gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating";
            this.gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy.Caption = "Belongs to Strategy?";
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy.FieldName = "BelongsToStrategy";
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy.Name = "gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy";
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic.Caption = "Belongs to Synthetic Delta-Cross?";
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic.FieldName = "BelongsToDeltaCrossSynthetic";
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic.Name = "gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic";
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic.Width = 87;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode.AutoHeight = false;
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode.Name = "repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode";
            this.repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate.AutoHeight = false;
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate.Mask.EditMask = "yyyy-MM-dd";
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate.Name = "repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate";
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Controls.Add(this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove);
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Controls.Add(this.simpleButton_TradeSet_EQ_TradeVarSwap_Add);
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Controls.Add(this.gridControl_TradeSet_EQ_TradeVarSwap);
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Name = "xtraTabPage_TradeSet_EQ_VarSwaps";
            this.xtraTabPage_TradeSet_EQ_VarSwaps.PageVisible = false;
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_EQ_VarSwaps.Text = "Variance Swaps";
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.Location = new System.Drawing.Point(21, 49);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.Name = "simpleButton_TradeSet_EQ_TradeVarSwap_Remove";
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.Size = new System.Drawing.Size(160, 23);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.TabIndex = 31;
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.Text = "Remove the selected leg";
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeVarSwap_Remove_Click);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.Location = new System.Drawing.Point(21, 21);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.Name = "simpleButton_TradeSet_EQ_TradeVarSwap_Add";
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.Size = new System.Drawing.Size(160, 23);
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.TabIndex = 30;
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.Text = "Add a new leg";
            this.simpleButton_TradeSet_EQ_TradeVarSwap_Add.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeVarSwap_Add_Click);
            this.gridControl_TradeSet_EQ_TradeVarSwap.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl_TradeSet_EQ_TradeVarSwap.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeVarSwap.Location = new System.Drawing.Point(21, 79);
            this.gridControl_TradeSet_EQ_TradeVarSwap.MainView = this.gridView_TradeSet_EQ_TradeVarSwap;
            this.gridControl_TradeSet_EQ_TradeVarSwap.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl_TradeSet_EQ_TradeVarSwap.Name = "gridControl_TradeSet_EQ_TradeVarSwap";
            this.gridControl_TradeSet_EQ_TradeVarSwap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Name,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier,
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth,
            this.repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate,
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike,
            this.repositoryItemCheckEdit_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating,
            this.repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection});
            this.gridControl_TradeSet_EQ_TradeVarSwap.Size = new System.Drawing.Size(1120, 439);
            this.gridControl_TradeSet_EQ_TradeVarSwap.TabIndex = 0;
            this.gridControl_TradeSet_EQ_TradeVarSwap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TradeSet_EQ_TradeVarSwap});
            this.gridView_TradeSet_EQ_TradeVarSwap.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike,
            this.gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating});
            this.gridView_TradeSet_EQ_TradeVarSwap.DetailHeight = 431;
            this.gridView_TradeSet_EQ_TradeVarSwap.GridControl = this.gridControl_TradeSet_EQ_TradeVarSwap;
            this.gridView_TradeSet_EQ_TradeVarSwap.Name = "gridView_TradeSet_EQ_TradeVarSwap";
            this.gridView_TradeSet_EQ_TradeVarSwap.HiddenEditor += new System.EventHandler(this.gridView_TradeSet_EQ_TradeVarSwap_HiddenEditor);
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.Caption = "Leg";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.FieldName = "Id";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_Id";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.VisibleIndex = 0;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Id.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.Caption = "Trade";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.FieldName = "BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.VisibleIndex = 1;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.Caption = "State";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.FieldName = "TradeState";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_TradeState";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.OptionsColumn.ReadOnly = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.VisibleIndex = 2;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_TradeState.Width = 87;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.Caption = "Leg Name";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.ColumnEdit = this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Name;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.FieldName = "Name";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.MinWidth = 23;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.Name = "gridColumn_TradeSet_EQ_TradeVarSwap_Name";
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.Visible = true;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.VisibleIndex = 3;
            this.gridColumn_TradeSet_EQ_TradeVarSwap_Name.Width = 87;
            this.repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Name.AutoHeight = false;
        }
    }
}
