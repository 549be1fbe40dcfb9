/*
 * Sets layout, captions, choice lists and input masks for the underlying fields and the hidden
 * Selecting and Options tab pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace Norrizo.MwAccess.Client
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Every control it configures must already be constructed, or the first property set
        /// throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.textEdit_TradeSet_UnderlyingCurrency.Size = new System.Drawing.Size(173, 22);
            this.textEdit_TradeSet_UnderlyingCurrency.TabIndex = 9;
            this.textEdit_TradeSet_UnderlyingCurrency.ToolTipController = this.toolTipController;
            // 
            // textEdit_TradeSet_UnderlyingExchange
            // 
            this.textEdit_TradeSet_UnderlyingExchange.Location = new System.Drawing.Point(363, 210);
            this.textEdit_TradeSet_UnderlyingExchange.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_UnderlyingExchange.Name = "textEdit_TradeSet_UnderlyingExchange";
            this.textEdit_TradeSet_UnderlyingExchange.Properties.ReadOnly = true;
            this.textEdit_TradeSet_UnderlyingExchange.Size = new System.Drawing.Size(173, 22);
            this.textEdit_TradeSet_UnderlyingExchange.TabIndex = 9;
            this.textEdit_TradeSet_UnderlyingExchange.ToolTipController = this.toolTipController;
            // 
            // textEdit_TradeSet_UnderlyingIsin
            // 
            this.textEdit_TradeSet_UnderlyingIsin.Location = new System.Drawing.Point(363, 178);
            this.textEdit_TradeSet_UnderlyingIsin.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_UnderlyingIsin.Name = "textEdit_TradeSet_UnderlyingIsin";
            this.textEdit_TradeSet_UnderlyingIsin.Properties.ReadOnly = true;
            this.textEdit_TradeSet_UnderlyingIsin.Size = new System.Drawing.Size(173, 22);
            this.textEdit_TradeSet_UnderlyingIsin.TabIndex = 9;
            this.textEdit_TradeSet_UnderlyingIsin.ToolTipController = this.toolTipController;
            // 
            // textEdit_TradeSet_UnderlyingName
            // 
            this.textEdit_TradeSet_UnderlyingName.Location = new System.Drawing.Point(363, 146);
            this.textEdit_TradeSet_UnderlyingName.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_UnderlyingName.Name = "textEdit_TradeSet_UnderlyingName";
            this.textEdit_TradeSet_UnderlyingName.Properties.ReadOnly = true;
            this.textEdit_TradeSet_UnderlyingName.Size = new System.Drawing.Size(173, 22);
            this.textEdit_TradeSet_UnderlyingName.TabIndex = 9;
            this.textEdit_TradeSet_UnderlyingName.ToolTipController = this.toolTipController;
            // 
            // textEdit_TradeSet_EQ_Underlying_ReutersCode
            // 
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.Location = new System.Drawing.Point(363, 114);
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.Name = "textEdit_TradeSet_EQ_Underlying_ReutersCode";
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.Properties.ReadOnly = true;
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.Size = new System.Drawing.Size(173, 22);
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.TabIndex = 9;
            this.textEdit_TradeSet_EQ_Underlying_ReutersCode.ToolTipController = this.toolTipController;
            // 
            // simpleButton_TradeSet_EQ_Underlyings_SelectIndex
            // 
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.Location = new System.Drawing.Point(111, 176);
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.Name = "simpleButton_TradeSet_EQ_Underlyings_SelectIndex";
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.Size = new System.Drawing.Size(121, 28);
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.TabIndex = 2;
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.Text = "Select Index...";
            this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_Underlyings_InsertIndex_Click);
            // 
            // simpleButton_TradeSet_EQ_Underlyings_SelectShare
            // 
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.Location = new System.Drawing.Point(111, 114);
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.Name = "simpleButton_TradeSet_EQ_Underlyings_SelectShare";
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.Size = new System.Drawing.Size(121, 30);
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.TabIndex = 1;
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.Text = "Select Share...";
            this.simpleButton_TradeSet_EQ_Underlyings_SelectShare.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_Underlyings_InsertShare_Click);
            // 
            // xtraTabPage_TradeSet_EQ_Selecting
            // 
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.comboBoxEdit_TradeSet_EQ_Contains);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.comboBoxEdit_TradeSet_EQ_Legs);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.labelControl_TradeSet_EQ_StrategyName);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.comboBoxEdit_TradeSet_EQ_StrategyName);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.comboBoxEdit_TradeSet_EQ_DerivativeClass);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.comboBoxEdit_TradeSet_EQ_Filter);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.labelControl_TradeSet_EQ_Contains);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.labelControl_TradeSet_EQ_Legs);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.labelControl_TradeSet_EQ_Filter);
            this.xtraTabPage_TradeSet_EQ_Selecting.Controls.Add(this.labelControl_TradeSet_EQ_DerivativeClass);
            this.xtraTabPage_TradeSet_EQ_Selecting.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_EQ_Selecting.Name = "xtraTabPage_TradeSet_EQ_Selecting";
            this.xtraTabPage_TradeSet_EQ_Selecting.PageVisible = false;
            this.xtraTabPage_TradeSet_EQ_Selecting.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_EQ_Selecting.Text = "Selecting";
            // 
            // checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades
            // 
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Location = new System.Drawing.Point(602, 112);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Margin = new System.Windows.Forms.Padding(4);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Name = "checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Properties.Caption = "Includes Dividend Swap Trades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Properties.ReadOnly = true;
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.Size = new System.Drawing.Size(212, 24);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades.TabIndex = 20;
            // 
            // checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades
            // 
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Location = new System.Drawing.Point(602, 81);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Margin = new System.Windows.Forms.Padding(4);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Name = "checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Properties.Caption = "Includes Equity Swap Trades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Properties.ReadOnly = true;
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.Size = new System.Drawing.Size(212, 24);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades.TabIndex = 19;
            // 
            // checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades
            // 
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Location = new System.Drawing.Point(602, 50);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Margin = new System.Windows.Forms.Padding(4);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Name = "checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Properties.Caption = "Includes Variance Swap Trades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Properties.ReadOnly = true;
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.Size = new System.Drawing.Size(212, 24);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades.TabIndex = 18;
            // 
            // checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades
            // 
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Location = new System.Drawing.Point(602, 20);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Margin = new System.Windows.Forms.Padding(4);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Name = "checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Properties.Caption = "Includes Option Trades";
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Properties.ReadOnly = true;
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.Size = new System.Drawing.Size(212, 24);
            this.checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades.TabIndex = 16;
            // 
            // labelControl_TradeSet_EQ_NumberOfSelectableStrategies
            // 
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Location = new System.Drawing.Point(470, 90);
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Name = "labelControl_TradeSet_EQ_NumberOfSelectableStrategies";
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Size = new System.Drawing.Size(119, 16);
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.TabIndex = 12;
            this.labelControl_TradeSet_EQ_NumberOfSelectableStrategies.Text = "0";
            // 
            // comboBoxEdit_TradeSet_EQ_Contains
            // 
            this.comboBoxEdit_TradeSet_EQ_Contains.EditValue = "(all)";
            this.comboBoxEdit_TradeSet_EQ_Contains.Location = new System.Drawing.Point(255, 49);
            this.comboBoxEdit_TradeSet_EQ_Contains.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_Contains.Name = "comboBoxEdit_TradeSet_EQ_Contains";
            this.comboBoxEdit_TradeSet_EQ_Contains.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_Contains.Properties.Items.AddRange(new object[] {
            "(all)",
            "Only Calls",
            "Only Puts",
            "Calls & Puts",
            "a Variance Swap"});
            this.comboBoxEdit_TradeSet_EQ_Contains.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_Contains.Size = new System.Drawing.Size(114, 22);
            this.comboBoxEdit_TradeSet_EQ_Contains.TabIndex = 5;
            // 
            // comboBoxEdit_TradeSet_EQ_Legs
            // 
            this.comboBoxEdit_TradeSet_EQ_Legs.EditValue = "(all)";
            this.comboBoxEdit_TradeSet_EQ_Legs.Location = new System.Drawing.Point(377, 49);
            this.comboBoxEdit_TradeSet_EQ_Legs.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_Legs.Name = "comboBoxEdit_TradeSet_EQ_Legs";
            this.comboBoxEdit_TradeSet_EQ_Legs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_Legs.Properties.Items.AddRange(new object[] {
            "(all)",
            "1",
            "2",
            "3",
            "4",
            "+"});
            this.comboBoxEdit_TradeSet_EQ_Legs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_Legs.Size = new System.Drawing.Size(50, 22);
            this.comboBoxEdit_TradeSet_EQ_Legs.TabIndex = 7;
            // 
            // labelControl_TradeSet_EQ_StrategyName
            // 
            this.labelControl_TradeSet_EQ_StrategyName.Location = new System.Drawing.Point(19, 90);
            this.labelControl_TradeSet_EQ_StrategyName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_StrategyName.Name = "labelControl_TradeSet_EQ_StrategyName";
            this.labelControl_TradeSet_EQ_StrategyName.Size = new System.Drawing.Size(90, 16);
            this.labelControl_TradeSet_EQ_StrategyName.TabIndex = 10;
            this.labelControl_TradeSet_EQ_StrategyName.Text = "Strategy Name:";
            // 
            // comboBoxEdit_TradeSet_EQ_StrategyName
            // 
            this.comboBoxEdit_TradeSet_EQ_StrategyName.EditValue = "(no selection)";
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Location = new System.Drawing.Point(20, 113);
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Name = "comboBoxEdit_TradeSet_EQ_StrategyName";
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Properties.Items.AddRange(new object[] {
            "(no selection)"});
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_StrategyName.Size = new System.Drawing.Size(525, 22);
            this.comboBoxEdit_TradeSet_EQ_StrategyName.TabIndex = 11;
            // 
            // comboBoxEdit_TradeSet_EQ_DerivativeClass
            // 
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.EditValue = "(all)";
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Location = new System.Drawing.Point(19, 47);
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Name = "comboBoxEdit_TradeSet_EQ_DerivativeClass";
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Properties.Items.AddRange(new object[] {
            "(all)",
            "American Options",
            "European Options",
            "Am. & Eu. Options",
            "Variance-related",
            "Dividend-related",
            "Equity Swaps"});
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.Size = new System.Drawing.Size(130, 22);
            this.comboBoxEdit_TradeSet_EQ_DerivativeClass.TabIndex = 1;
            // 
            // comboBoxEdit_TradeSet_EQ_Filter
            // 
            this.comboBoxEdit_TradeSet_EQ_Filter.EditValue = "(all)";
            this.comboBoxEdit_TradeSet_EQ_Filter.Location = new System.Drawing.Point(155, 47);
            this.comboBoxEdit_TradeSet_EQ_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_Filter.Name = "comboBoxEdit_TradeSet_EQ_Filter";
            this.comboBoxEdit_TradeSet_EQ_Filter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_Filter.Properties.Items.AddRange(new object[] {
            "(all)",
            "Strategy",
            "Calendar",
            "Skew",
            "Volatility",
            "Delta-One"});
            this.comboBoxEdit_TradeSet_EQ_Filter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_Filter.Size = new System.Drawing.Size(93, 22);
            this.comboBoxEdit_TradeSet_EQ_Filter.TabIndex = 3;
            // 
            // labelControl_TradeSet_EQ_Contains
            // 
            this.labelControl_TradeSet_EQ_Contains.Location = new System.Drawing.Point(255, 22);
            this.labelControl_TradeSet_EQ_Contains.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_Contains.Name = "labelControl_TradeSet_EQ_Contains";
            this.labelControl_TradeSet_EQ_Contains.Size = new System.Drawing.Size(54, 16);
            this.labelControl_TradeSet_EQ_Contains.TabIndex = 4;
            this.labelControl_TradeSet_EQ_Contains.Text = "Contains:";
            // 
            // labelControl_TradeSet_EQ_Legs
            // 
            this.labelControl_TradeSet_EQ_Legs.Location = new System.Drawing.Point(377, 22);
            this.labelControl_TradeSet_EQ_Legs.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_Legs.Name = "labelControl_TradeSet_EQ_Legs";
            this.labelControl_TradeSet_EQ_Legs.Size = new System.Drawing.Size(31, 16);
            this.labelControl_TradeSet_EQ_Legs.TabIndex = 6;
            this.labelControl_TradeSet_EQ_Legs.Text = "Legs:";
            // 
            // labelControl_TradeSet_EQ_Filter
            // 
            this.labelControl_TradeSet_EQ_Filter.Location = new System.Drawing.Point(155, 22);
            this.labelControl_TradeSet_EQ_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_Filter.Name = "labelControl_TradeSet_EQ_Filter";
            this.labelControl_TradeSet_EQ_Filter.Size = new System.Drawing.Size(34, 16);
            this.labelControl_TradeSet_EQ_Filter.TabIndex = 2;
            this.labelControl_TradeSet_EQ_Filter.Text = "Filter:";
            // 
            // labelControl_TradeSet_EQ_DerivativeClass
            // 
            this.labelControl_TradeSet_EQ_DerivativeClass.Location = new System.Drawing.Point(19, 22);
            this.labelControl_TradeSet_EQ_DerivativeClass.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_DerivativeClass.Name = "labelControl_TradeSet_EQ_DerivativeClass";
            this.labelControl_TradeSet_EQ_DerivativeClass.Size = new System.Drawing.Size(35, 16);
            this.labelControl_TradeSet_EQ_DerivativeClass.TabIndex = 0;
            this.labelControl_TradeSet_EQ_DerivativeClass.Text = "Class:";
            // 
            // xtraTabPage_TradeSet_EQ_Options
            // 
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_SettlementType);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_SubType);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_FX);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_FX);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_PricePercentage);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_PricePercentage);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.simpleButton_TradeSet_EQ_TradeOption_Remove);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.simpleButton_TradeSet_EQ_TradeOption_Add);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_PaymentAmount);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_PaymentAmount);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_Price);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_Price);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_Quantity);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_Quantity);
            this.xtraTabPage_TradeSet_EQ_Options.Controls.Add(this.gridControl_TradeSet_EQ_TradeOption);
            this.xtraTabPage_TradeSet_EQ_Options.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_EQ_Options.Name = "xtraTabPage_TradeSet_EQ_Options";
            this.xtraTabPage_TradeSet_EQ_Options.PageVisible = false;
            this.xtraTabPage_TradeSet_EQ_Options.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_EQ_Options.Text = "Options";
            // 
            // labelControl_TradeSet_EQ_TradeOption_MasterAgreement
            // 
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Location = new System.Drawing.Point(229, 21);
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Name = "labelControl_TradeSet_EQ_TradeOption_MasterAgreement";
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Size = new System.Drawing.Size(35, 25);
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.TabIndex = 53;
            this.labelControl_TradeSet_EQ_TradeOption_MasterAgreement.Text = "ISDA:";
            // 
            // comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement
            // 
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.EditValue = "";
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.Location = new System.Drawing.Point(266, 21);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.Name = "comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement";
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.Size = new System.Drawing.Size(329, 22);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.TabIndex = 52;
            // 
            // labelControl_TradeSet_EQ_TradeOption_SettlementType
            // 
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Location = new System.Drawing.Point(383, 57);
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Name = "labelControl_TradeSet_EQ_TradeOption_SettlementType";
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Size = new System.Drawing.Size(77, 25);
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.TabIndex = 51;
            this.labelControl_TradeSet_EQ_TradeOption_SettlementType.Text = "Settlement:";
            // 
            // comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType
            // 
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.EditValue = "";
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Location = new System.Drawing.Point(465, 57);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Name = "comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType";
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.Items.AddRange(new object[] {
            "Cash",
            "Physical"});
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.Size = new System.Drawing.Size(130, 22);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.TabIndex = 50;
            // 
            // textEdit_TradeSet_EQ_TradeOption_PriceCurrency
            // 
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Location = new System.Drawing.Point(170, 92);
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Name = "textEdit_TradeSet_EQ_TradeOption_PriceCurrency";
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Properties.ReadOnly = true;
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.Size = new System.Drawing.Size(47, 22);
            this.textEdit_TradeSet_EQ_TradeOption_PriceCurrency.TabIndex = 24;
            // 
            // labelControl_TradeSet_EQ_TradeOption_SubType
            // 
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_SubType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Location = new System.Drawing.Point(383, 92);
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Name = "labelControl_TradeSet_EQ_TradeOption_SubType";
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Size = new System.Drawing.Size(77, 25);
            this.labelControl_TradeSet_EQ_TradeOption_SubType.TabIndex = 49;
            this.labelControl_TradeSet_EQ_TradeOption_SubType.Text = "Sub Type:";
            // 
            // comboBoxEdit_TradeSet_EQ_TradeOption_SubType
            // 
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.EditValue = "";
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Location = new System.Drawing.Point(465, 92);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Name = "comboBoxEdit_TradeSet_EQ_TradeOption_SubType";
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Properties.Items.AddRange(new object[] {
            "Vanilla",
            "Cross-Currency",
            "Quanto",
            "Composite"});
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.Size = new System.Drawing.Size(131, 22);
            this.comboBoxEdit_TradeSet_EQ_TradeOption_SubType.TabIndex = 48;
            // 
            // textEdit_TradeSet_EQ_TradeOption_FX
            // 
            this.textEdit_TradeSet_EQ_TradeOption_FX.Location = new System.Drawing.Point(465, 124);
            this.textEdit_TradeSet_EQ_TradeOption_FX.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_FX.Name = "textEdit_TradeSet_EQ_TradeOption_FX";
            this.textEdit_TradeSet_EQ_TradeOption_FX.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit_TradeSet_EQ_TradeOption_FX.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TradeSet_EQ_TradeOption_FX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_FX.Properties.Mask.EditMask = "###,###,###,##0.00####";
            this.textEdit_TradeSet_EQ_TradeOption_FX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_FX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_EQ_TradeOption_FX.Size = new System.Drawing.Size(131, 22);
            this.textEdit_TradeSet_EQ_TradeOption_FX.TabIndex = 47;
            this.textEdit_TradeSet_EQ_TradeOption_FX.Visible = false;
            // 
            // labelControl_TradeSet_EQ_TradeOption_FX
            // 
            this.labelControl_TradeSet_EQ_TradeOption_FX.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_FX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_FX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_FX.Location = new System.Drawing.Point(432, 124);
            this.labelControl_TradeSet_EQ_TradeOption_FX.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_FX.Name = "labelControl_TradeSet_EQ_TradeOption_FX";
            this.labelControl_TradeSet_EQ_TradeOption_FX.Size = new System.Drawing.Size(27, 25);
            this.labelControl_TradeSet_EQ_TradeOption_FX.TabIndex = 46;
            this.labelControl_TradeSet_EQ_TradeOption_FX.Text = "FX:";
            this.labelControl_TradeSet_EQ_TradeOption_FX.Visible = false;
            // 
            // groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic
            // 
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Controls.Add(this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Controls.Add(this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Location = new System.Drawing.Point(655, 39);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Name = "groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic";
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Size = new System.Drawing.Size(306, 127);
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.TabIndex = 45;
            this.groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic.Text = "Synthetic Delta-Cross";
            // 
            // labelControl_TradeSet_EQ_TradeOption_DeltaPercent
            // 
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Location = new System.Drawing.Point(18, 52);
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Name = "labelControl_TradeSet_EQ_TradeOption_DeltaPercent";
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Size = new System.Drawing.Size(115, 25);
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.TabIndex = 30;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaPercent.Text = "Delta (+/- %):";
            // 
            // textEdit_TradeSet_EQ_TradeOption_DeltaPercent
            // 
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Location = new System.Drawing.Point(140, 52);
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Name = "textEdit_TradeSet_EQ_TradeOption_DeltaPercent";
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.DisplayFormat.FormatString = "###,###,###,##0.00####";
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.Mask.EditMask = "(\\+|-)?\\d{0,9}\\d{1,3}\\.(0|\\d){2}\\d{0,4}";
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.Size = new System.Drawing.Size(133, 22);
            this.textEdit_TradeSet_EQ_TradeOption_DeltaPercent.TabIndex = 31;
            // 
            // labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike
            // 
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Location = new System.Drawing.Point(40, 85);
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Name = "labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike";
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.TabIndex = 38;
            this.labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Text = "Strike:";
            // 
            // textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike
            // 
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Location = new System.Drawing.Point(140, 85);
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Name = "textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike";
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Properties.Mask.EditMask = "###,###,###,##0.00####";
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.Size = new System.Drawing.Size(133, 22);
            this.textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.TabIndex = 39;
            // 
            // textEdit_TradeSet_EQ_TradeOption_PricePercentage
            // 
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Location = new System.Drawing.Point(84, 57);
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Name = "textEdit_TradeSet_EQ_TradeOption_PricePercentage";
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Properties.Mask.EditMask = "###,###,###,##0.00####";
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.Size = new System.Drawing.Size(79, 22);
            this.textEdit_TradeSet_EQ_TradeOption_PricePercentage.TabIndex = 21;
            // 
            // labelControl_TradeSet_EQ_TradeOption_PricePercentage
            // 
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Location = new System.Drawing.Point(16, 57);
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Name = "labelControl_TradeSet_EQ_TradeOption_PricePercentage";
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Size = new System.Drawing.Size(61, 25);
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.TabIndex = 20;
            this.labelControl_TradeSet_EQ_TradeOption_PricePercentage.Text = "Price (%):";
            // 
            // simpleButton_TradeSet_EQ_TradeOption_Remove
            // 
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Location = new System.Drawing.Point(229, 127);
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Name = "simpleButton_TradeSet_EQ_TradeOption_Remove";
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Size = new System.Drawing.Size(77, 23);
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.TabIndex = 29;
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Text = "Remove the selected leg";
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Visible = false;
            this.simpleButton_TradeSet_EQ_TradeOption_Remove.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeOption_Remove_Click);
            // 
            // simpleButton_TradeSet_EQ_TradeOption_Add
            // 
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Location = new System.Drawing.Point(229, 92);
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Name = "simpleButton_TradeSet_EQ_TradeOption_Add";
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Size = new System.Drawing.Size(77, 23);
            this.simpleButton_TradeSet_EQ_TradeOption_Add.TabIndex = 28;
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Text = "Add a new leg";
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Visible = false;
            this.simpleButton_TradeSet_EQ_TradeOption_Add.Click += new System.EventHandler(this.simpleButton_TradeSet_EQ_TradeOption_Add_Click);
            // 
            // checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic
            // 
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Location = new System.Drawing.Point(655, 9);
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Margin = new System.Windows.Forms.Padding(4);
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Name = "checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic";
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Properties.Caption = "Includes Delta-Cross Synthetic";
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Size = new System.Drawing.Size(212, 24);
            this.checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.TabIndex = 27;
            // 
            // checkEdit_TradeSet_EQ_TradeOption_MonoExpiry
            // 
            this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.EnterMoveNextControl = true;
            this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.Location = new System.Drawing.Point(201, 58);
            this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.Margin = new System.Windows.Forms.Padding(4);
            this.checkEdit_TradeSet_EQ_TradeOption_MonoExpiry.Name = "checkEdit_TradeSet_EQ_TradeOption_MonoExpiry";
        }
    }
}
