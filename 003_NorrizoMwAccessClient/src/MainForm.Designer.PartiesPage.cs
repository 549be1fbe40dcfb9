/*
 * Lays out a two-column party form, with labels at x 12 and 500 beside editors at 239 and 728.
 * Combos with text editing disabled accept only listed values, the BIC combos start disabled, and
 * fee amounts use a numeric mask. The hidden Underlying tab's fields are read-only.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using Norrizo.MwAccess;
using Microsoft.Win32;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Deployment.Application;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;

using DevExpress.XtraBars;
using Norrizo.MwAccess.Client;
using DevExpress.XtraRichEdit.Boxes;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Norrizo.MwAccess.Client
{
   public partial class MainForm : DevExpress.XtraEditors.XtraForm, IMainFormCallService
   {
        /// <summary>
        /// Every control referenced here must already be constructed before this runs, since a null
        /// field throws on its first property set.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Location = new System.Drawing.Point(500, 314);
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Name = "labelControl_TradeSet_Parties_PartyB_FeeCurrency";
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.TabIndex = 37;
            this.labelControl_TradeSet_Parties_PartyB_FeeCurrency.Text = "Party B - Fee Currency:";
            // 
            // labelControl_TradeSet_Parties_PartyB_FeeAmount
            // 
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Location = new System.Drawing.Point(500, 282);
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Name = "labelControl_TradeSet_Parties_PartyB_FeeAmount";
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.TabIndex = 35;
            this.labelControl_TradeSet_Parties_PartyB_FeeAmount.Text = "Party B - Fee Amount:";
            // 
            // labelControl_TradeSet_Parties_PartyB_BrokerName
            // 
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Location = new System.Drawing.Point(500, 346);
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Name = "labelControl_TradeSet_Parties_PartyB_BrokerName";
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.TabIndex = 33;
            this.labelControl_TradeSet_Parties_PartyB_BrokerName.Text = "Party B - BrokerName:";
            // 
            // labelControl_TradeSet_Parties_PartyB_RecipientNames
            // 
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Location = new System.Drawing.Point(500, 218);
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Name = "labelControl_TradeSet_Parties_PartyB_RecipientNames";
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.TabIndex = 31;
            this.labelControl_TradeSet_Parties_PartyB_RecipientNames.Text = "Party B - Recipient Names:";
            // 
            // labelControl_TradeSet_Parties_PartyB_LegalEntityName
            // 
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Location = new System.Drawing.Point(500, 124);
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Name = "labelControl_TradeSet_Parties_PartyB_LegalEntityName";
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.TabIndex = 29;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityName.Text = "Party B - Legal Entity Name:";
            // 
            // labelControl_TradeSet_Parties_PartyB_LegalEntityBIC
            // 
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Location = new System.Drawing.Point(500, 155);
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Name = "labelControl_TradeSet_Parties_PartyB_LegalEntityBIC";
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.TabIndex = 27;
            this.labelControl_TradeSet_Parties_PartyB_LegalEntityBIC.Text = "Party B - Legal Entity BIC:";
            // 
            // labelControl_TradeSet_Parties_PartyB_TraderName
            // 
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_TraderName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Location = new System.Drawing.Point(500, 186);
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Name = "labelControl_TradeSet_Parties_PartyB_TraderName";
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_TraderName.TabIndex = 25;
            this.labelControl_TradeSet_Parties_PartyB_TraderName.Text = "Party B - Trader Name:";
            // 
            // labelControl_TradeSet_Parties_PartyB_BankName
            // 
            this.labelControl_TradeSet_Parties_PartyB_BankName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_BankName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_BankName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_BankName.Location = new System.Drawing.Point(500, 60);
            this.labelControl_TradeSet_Parties_PartyB_BankName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_BankName.Name = "labelControl_TradeSet_Parties_PartyB_BankName";
            this.labelControl_TradeSet_Parties_PartyB_BankName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_BankName.TabIndex = 23;
            this.labelControl_TradeSet_Parties_PartyB_BankName.Text = "Party B - Bank Name:";
            // 
            // textEdit_TradeSet_Parties_PartyB_FeeAmount
            // 
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Location = new System.Drawing.Point(728, 282);
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Name = "textEdit_TradeSet_Parties_PartyB_FeeAmount";
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Properties.Mask.EditMask = "###,###,###,###,##0.00";
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.Size = new System.Drawing.Size(244, 22);
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.TabIndex = 40;
            this.textEdit_TradeSet_Parties_PartyB_FeeAmount.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Location = new System.Drawing.Point(728, 314);
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Name = "comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency";
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.TabIndex = 42;
            this.comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_BrokerName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Location = new System.Drawing.Point(728, 346);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Name = "comboBoxEdit_TradeSet_Parties_PartyB_BrokerName";
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.TabIndex = 44;
            this.comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.ToolTipController = this.toolTipController;
            // 
            // checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames
            // 
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Location = new System.Drawing.Point(728, 218);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Margin = new System.Windows.Forms.Padding(4);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Name = "checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames";
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Properties.PopupFormMinSize = new System.Drawing.Size(187, 148);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Size = new System.Drawing.Size(244, 22);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.TabIndex = 36;
            this.checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Location = new System.Drawing.Point(728, 124);
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Name = "comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName";
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.TabIndex = 30;
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Enabled = false;
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Location = new System.Drawing.Point(728, 155);
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Name = "comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC";
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.TabIndex = 32;
            this.comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_TraderName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName.Location = new System.Drawing.Point(728, 186);
            this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName.Name = "comboBoxEdit_TradeSet_Parties_PartyB_TraderName";
            this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName.TabIndex = 34;
            this.comboBoxEdit_TradeSet_Parties_PartyB_TraderName.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_BankName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.Location = new System.Drawing.Point(728, 60);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.Name = "comboBoxEdit_TradeSet_Parties_PartyB_BankName";
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.TabIndex = 26;
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankName.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyB_BankCode
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Location = new System.Drawing.Point(728, 90);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Name = "comboBoxEdit_TradeSet_Parties_PartyB_BankCode";
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.TabIndex = 28;
            this.comboBoxEdit_TradeSet_Parties_PartyB_BankCode.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_Parties_PartyB_BankCode
            // 
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyB_BankCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Location = new System.Drawing.Point(500, 90);
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Name = "labelControl_TradeSet_Parties_PartyB_BankCode";
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyB_BankCode.TabIndex = 21;
            this.labelControl_TradeSet_Parties_PartyB_BankCode.Text = "Party B - Bank Code:";
            // 
            // labelControl_TradeSet_Parties_PartyA_FeeCurrency
            // 
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Location = new System.Drawing.Point(12, 314);
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Name = "labelControl_TradeSet_Parties_PartyA_FeeCurrency";
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.TabIndex = 18;
            this.labelControl_TradeSet_Parties_PartyA_FeeCurrency.Text = "Party A - Fee Currency:";
            // 
            // labelControl_TradeSet_Parties_PartyA_FeeAmount
            // 
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Location = new System.Drawing.Point(12, 282);
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Name = "labelControl_TradeSet_Parties_PartyA_FeeAmount";
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.TabIndex = 16;
            this.labelControl_TradeSet_Parties_PartyA_FeeAmount.Text = "Party A - Fee Amount:";
            // 
            // labelControl_TradeSet_Parties_PartyA_BrokerName
            // 
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Location = new System.Drawing.Point(12, 346);
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Name = "labelControl_TradeSet_Parties_PartyA_BrokerName";
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.TabIndex = 13;
            this.labelControl_TradeSet_Parties_PartyA_BrokerName.Text = "Party A - BrokerName:";
            // 
            // labelControl_TradeSet_Parties_PartyA_RecipientNames
            // 
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Location = new System.Drawing.Point(12, 218);
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Name = "labelControl_TradeSet_Parties_PartyA_RecipientNames";
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.TabIndex = 11;
            this.labelControl_TradeSet_Parties_PartyA_RecipientNames.Text = "Party A - Recipient Name:";
            // 
            // labelControl_TradeSet_Parties_PartyA_LegalEntityName
            // 
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Location = new System.Drawing.Point(12, 123);
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Name = "labelControl_TradeSet_Parties_PartyA_LegalEntityName";
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.TabIndex = 9;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityName.Text = "Party A - Legal Entity Name:";
            // 
            // labelControl_TradeSet_Parties_PartyA_LegalEntityBIC
            // 
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Location = new System.Drawing.Point(12, 155);
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Name = "labelControl_TradeSet_Parties_PartyA_LegalEntityBIC";
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.TabIndex = 7;
            this.labelControl_TradeSet_Parties_PartyA_LegalEntityBIC.Text = "Party A - Legal Entity BIC:";
            // 
            // labelControl_TradeSet_Parties_PartyA_TraderName
            // 
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_TraderName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Location = new System.Drawing.Point(12, 186);
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Name = "labelControl_TradeSet_Parties_PartyA_TraderName";
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_TraderName.TabIndex = 5;
            this.labelControl_TradeSet_Parties_PartyA_TraderName.Text = "Party A - Trader Name:";
            // 
            // labelControl_TradeSet_Parties_PartyA_BankName
            // 
            this.labelControl_TradeSet_Parties_PartyA_BankName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_BankName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_BankName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_BankName.Location = new System.Drawing.Point(12, 60);
            this.labelControl_TradeSet_Parties_PartyA_BankName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_BankName.Name = "labelControl_TradeSet_Parties_PartyA_BankName";
            this.labelControl_TradeSet_Parties_PartyA_BankName.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_BankName.TabIndex = 3;
            this.labelControl_TradeSet_Parties_PartyA_BankName.Text = "Party A - Bank Name:";
            // 
            // textEdit_TradeSet_Parties_PartyA_FeeAmount
            // 
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Location = new System.Drawing.Point(239, 282);
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Name = "textEdit_TradeSet_Parties_PartyA_FeeAmount";
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Properties.Mask.EditMask = "###,###,###,###,##0.00";
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.Size = new System.Drawing.Size(244, 22);
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.TabIndex = 18;
            this.textEdit_TradeSet_Parties_PartyA_FeeAmount.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Location = new System.Drawing.Point(239, 314);
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Name = "comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency";
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.TabIndex = 20;
            this.comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_BrokerName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Location = new System.Drawing.Point(239, 346);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Name = "comboBoxEdit_TradeSet_Parties_PartyA_BrokerName";
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.TabIndex = 22;
            this.comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.ToolTipController = this.toolTipController;
            // 
            // checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames
            // 
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Location = new System.Drawing.Point(239, 218);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Margin = new System.Windows.Forms.Padding(4);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Name = "checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames";
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Properties.PopupFormMinSize = new System.Drawing.Size(187, 148);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Size = new System.Drawing.Size(244, 22);
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.TabIndex = 14;
            this.checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Location = new System.Drawing.Point(239, 123);
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Name = "comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName";
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.TabIndex = 8;
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Enabled = false;
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Location = new System.Drawing.Point(239, 155);
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Name = "comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC";
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.TabIndex = 10;
            this.comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_TraderName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName.Location = new System.Drawing.Point(239, 186);
            this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName.Name = "comboBoxEdit_TradeSet_Parties_PartyA_TraderName";
            this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName.TabIndex = 12;
            this.comboBoxEdit_TradeSet_Parties_PartyA_TraderName.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_BankName
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.Location = new System.Drawing.Point(239, 60);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.Name = "comboBoxEdit_TradeSet_Parties_PartyA_BankName";
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.TabIndex = 4;
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankName.ToolTipController = this.toolTipController;
            // 
            // comboBoxEdit_TradeSet_Parties_PartyA_BankCode
            // 
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Location = new System.Drawing.Point(239, 90);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Name = "comboBoxEdit_TradeSet_Parties_PartyA_BankCode";
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Size = new System.Drawing.Size(244, 22);
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.TabIndex = 6;
            this.comboBoxEdit_TradeSet_Parties_PartyA_BankCode.ToolTipController = this.toolTipController;
            // 
            // labelControl_TradeSet_Parties_PartyA_BankCode
            // 
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_Parties_PartyA_BankCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Location = new System.Drawing.Point(12, 90);
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Name = "labelControl_TradeSet_Parties_PartyA_BankCode";
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Size = new System.Drawing.Size(220, 25);
            this.labelControl_TradeSet_Parties_PartyA_BankCode.TabIndex = 1;
            this.labelControl_TradeSet_Parties_PartyA_BankCode.Text = "Party A - Bank Code:";
            // 
            // xtraTabPage_TradeSet_EQ_Underlying
            // 
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.labelControl_TradeSet_UnderlyingArea);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.labelControl_TradeSet_UnderlyingCurrency);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.labelControl_TradeSet_UnderlyingExchange);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.labelControl_TradeSet_UnderlyingIsin);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.labelControl_TradeSet_UnderlyingName);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.labelControl_TradeSet_EQ_Underlying_ReutersCode);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.textEdit_TradeSet_UnderlyingArea);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.textEdit_TradeSet_UnderlyingCurrency);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.textEdit_TradeSet_UnderlyingExchange);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.textEdit_TradeSet_UnderlyingIsin);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.textEdit_TradeSet_UnderlyingName);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.textEdit_TradeSet_EQ_Underlying_ReutersCode);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.simpleButton_TradeSet_EQ_Underlyings_SelectIndex);
            this.xtraTabPage_TradeSet_EQ_Underlying.Controls.Add(this.simpleButton_TradeSet_EQ_Underlyings_SelectShare);
            this.xtraTabPage_TradeSet_EQ_Underlying.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage_TradeSet_EQ_Underlying.Name = "xtraTabPage_TradeSet_EQ_Underlying";
            this.xtraTabPage_TradeSet_EQ_Underlying.PageVisible = false;
            this.xtraTabPage_TradeSet_EQ_Underlying.Size = new System.Drawing.Size(1193, 603);
            this.xtraTabPage_TradeSet_EQ_Underlying.Text = "Underlying";
            // 
            // labelControl_TradeSet_UnderlyingArea
            // 
            this.labelControl_TradeSet_UnderlyingArea.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_UnderlyingArea.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_UnderlyingArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_UnderlyingArea.Location = new System.Drawing.Point(262, 274);
            this.labelControl_TradeSet_UnderlyingArea.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_UnderlyingArea.Name = "labelControl_TradeSet_UnderlyingArea";
            this.labelControl_TradeSet_UnderlyingArea.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_UnderlyingArea.TabIndex = 10;
            this.labelControl_TradeSet_UnderlyingArea.Text = "Area:";
            // 
            // labelControl_TradeSet_UnderlyingCurrency
            // 
            this.labelControl_TradeSet_UnderlyingCurrency.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_UnderlyingCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_UnderlyingCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_UnderlyingCurrency.Location = new System.Drawing.Point(262, 242);
            this.labelControl_TradeSet_UnderlyingCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_UnderlyingCurrency.Name = "labelControl_TradeSet_UnderlyingCurrency";
            this.labelControl_TradeSet_UnderlyingCurrency.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_UnderlyingCurrency.TabIndex = 10;
            this.labelControl_TradeSet_UnderlyingCurrency.Text = "Currency:";
            // 
            // labelControl_TradeSet_UnderlyingExchange
            // 
            this.labelControl_TradeSet_UnderlyingExchange.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_UnderlyingExchange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_UnderlyingExchange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_UnderlyingExchange.Location = new System.Drawing.Point(262, 210);
            this.labelControl_TradeSet_UnderlyingExchange.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_UnderlyingExchange.Name = "labelControl_TradeSet_UnderlyingExchange";
            this.labelControl_TradeSet_UnderlyingExchange.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_UnderlyingExchange.TabIndex = 10;
            this.labelControl_TradeSet_UnderlyingExchange.Text = "Exchange:";
            // 
            // labelControl_TradeSet_UnderlyingIsin
            // 
            this.labelControl_TradeSet_UnderlyingIsin.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_UnderlyingIsin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_UnderlyingIsin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_UnderlyingIsin.Location = new System.Drawing.Point(262, 178);
            this.labelControl_TradeSet_UnderlyingIsin.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_UnderlyingIsin.Name = "labelControl_TradeSet_UnderlyingIsin";
            this.labelControl_TradeSet_UnderlyingIsin.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_UnderlyingIsin.TabIndex = 10;
            this.labelControl_TradeSet_UnderlyingIsin.Text = "Isin:";
            // 
            // labelControl_TradeSet_UnderlyingName
            // 
            this.labelControl_TradeSet_UnderlyingName.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_UnderlyingName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_UnderlyingName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_UnderlyingName.Location = new System.Drawing.Point(262, 146);
            this.labelControl_TradeSet_UnderlyingName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_UnderlyingName.Name = "labelControl_TradeSet_UnderlyingName";
            this.labelControl_TradeSet_UnderlyingName.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_UnderlyingName.TabIndex = 10;
            this.labelControl_TradeSet_UnderlyingName.Text = "Name:";
            // 
            // labelControl_TradeSet_EQ_Underlying_ReutersCode
            // 
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Appearance.Options.UseTextOptions = true;
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Location = new System.Drawing.Point(262, 114);
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Name = "labelControl_TradeSet_EQ_Underlying_ReutersCode";
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Size = new System.Drawing.Size(93, 25);
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.TabIndex = 10;
            this.labelControl_TradeSet_EQ_Underlying_ReutersCode.Text = "RIC:";
            // 
            // textEdit_TradeSet_UnderlyingArea
            // 
            this.textEdit_TradeSet_UnderlyingArea.Location = new System.Drawing.Point(363, 274);
            this.textEdit_TradeSet_UnderlyingArea.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_UnderlyingArea.Name = "textEdit_TradeSet_UnderlyingArea";
            this.textEdit_TradeSet_UnderlyingArea.Properties.ReadOnly = true;
            this.textEdit_TradeSet_UnderlyingArea.Size = new System.Drawing.Size(173, 22);
            this.textEdit_TradeSet_UnderlyingArea.TabIndex = 9;
            this.textEdit_TradeSet_UnderlyingArea.ToolTipController = this.toolTipController;
            // 
            // textEdit_TradeSet_UnderlyingCurrency
            // 
            this.textEdit_TradeSet_UnderlyingCurrency.Location = new System.Drawing.Point(363, 242);
            this.textEdit_TradeSet_UnderlyingCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_TradeSet_UnderlyingCurrency.Name = "textEdit_TradeSet_UnderlyingCurrency";
            this.textEdit_TradeSet_UnderlyingCurrency.Properties.ReadOnly = true;
        }
    }
}
