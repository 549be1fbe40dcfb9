using System.Windows.Forms;
namespace Norrizo.MwAccess.Client
{
    partial class HistoryForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn columnCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn columnBrokerTradeId;
        private DevExpress.XtraGrid.Columns.GridColumn columnTradeSetLegId;
        private DevExpress.XtraGrid.Columns.GridColumn columnMarkitwireId;
        private DevExpress.XtraGrid.Columns.GridColumn columnUnderlying;
        private DevExpress.XtraGrid.Columns.GridColumn columnDealDescription;
        private DevExpress.XtraGrid.Columns.GridColumn columnDerivativeType;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyABank;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyALegalEntity;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyATrader;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyBBank;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyBLegalEntity;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyBTrader;
        private DevExpress.XtraGrid.Columns.GridColumn columnTradeDirection;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyAFee;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit decimalRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyAFeeCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyBFee;
        private DevExpress.XtraGrid.Columns.GridColumn columnPartyBFeeCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn columnTradeState;
        private DevExpress.XtraGrid.Columns.GridColumn columnIsEnabled;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This code is required for the Windows Forms Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.columnIsEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTradeState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnBrokerTradeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTradeSetLegId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnMarkitwireId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnUnderlying = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnDealDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnDerivativeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyABank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyALegalEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyATrader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyAFee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.decimalRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.columnPartyAFeeCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyBBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyBLegalEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyBTrader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyBFee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPartyBFeeCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTradeDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // columnIsEnabled
            // 
            this.columnIsEnabled.Caption = "IsEnabled";
            this.columnIsEnabled.FieldName = "IsEnabled";
            this.columnIsEnabled.Name = "columnIsEnabled";
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.decimalRepositoryItemTextEdit});
            this.gridControl.Size = new System.Drawing.Size(1168, 561);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnCreationDate,
            this.columnTradeState,
            this.columnBrokerTradeId,
            this.columnTradeSetLegId,
            this.columnMarkitwireId,
            this.columnUnderlying,
            this.columnDealDescription,
            this.columnDerivativeType,
            this.columnPartyABank,
            this.columnPartyALegalEntity,
            this.columnPartyATrader,
            this.columnPartyAFee,
            this.columnPartyAFeeCurrency,
            this.columnPartyBBank,
            this.columnPartyBLegalEntity,
            this.columnPartyBTrader,
            this.columnPartyBFee,
            this.columnPartyBFeeCurrency,
            this.columnTradeDirection,
            this.columnIsEnabled});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // columnCreationDate
            // 
            this.columnCreationDate.Caption = "Date";
            this.columnCreationDate.FieldName = "CreationDate";
            this.columnCreationDate.Name = "columnCreationDate";
            this.columnCreationDate.Visible = true;
            this.columnCreationDate.VisibleIndex = 0;
            // 
            // columnTradeState
            // 
            this.columnTradeState.Caption = "TradeState";
            this.columnTradeState.FieldName = "TradeState";
            this.columnTradeState.Name = "columnTradeState";
            this.columnTradeState.Visible = true;
            this.columnTradeState.VisibleIndex = 1;
            // 
            // columnBrokerTradeId
            // 
            this.columnBrokerTradeId.Caption = "Broker id";
            this.columnBrokerTradeId.FieldName = "BrokerTradeId";
            this.columnBrokerTradeId.Name = "columnBrokerTradeId";
            this.columnBrokerTradeId.Visible = true;
            this.columnBrokerTradeId.VisibleIndex = 2;
            // 
            // columnTradeSetLegId
            // 
            this.columnTradeSetLegId.Caption = "Leg id";
            this.columnTradeSetLegId.FieldName = "TradeSetLegId";
            this.columnTradeSetLegId.Name = "columnTradeSetLegId";
            this.columnTradeSetLegId.Visible = true;
            this.columnTradeSetLegId.VisibleIndex = 3;
            // 
            // columnMarkitwireId
            // 
            this.columnMarkitwireId.Caption = "Markitwire id";
            this.columnMarkitwireId.FieldName = "MarkitwireId";
            this.columnMarkitwireId.Name = "columnMarkitwireId";
            this.columnMarkitwireId.Visible = true;
            this.columnMarkitwireId.VisibleIndex = 4;
            // 
            // columnUnderlying
            // 
            this.columnUnderlying.Caption = "Underlying";
            this.columnUnderlying.FieldName = "Underlying";
            this.columnUnderlying.Name = "columnUnderlying";
            this.columnUnderlying.Visible = true;
            this.columnUnderlying.VisibleIndex = 5;
            // 
            // columnDealDescription
            // 
            this.columnDealDescription.Caption = "Description";
            this.columnDealDescription.FieldName = "DealDescription";
            this.columnDealDescription.Name = "columnDealDescription";
            this.columnDealDescription.Visible = true;
            this.columnDealDescription.VisibleIndex = 6;
            // 
            // columnDerivativeType
            // 
            this.columnDerivativeType.Caption = "DerivativeType";
            this.columnDerivativeType.FieldName = "DerivativeType";
            this.columnDerivativeType.Name = "columnDerivativeType";
            this.columnDerivativeType.Visible = true;
            this.columnDerivativeType.VisibleIndex = 7;
            // 
            // columnPartyABank
            // 
            this.columnPartyABank.Caption = "Bank A";
            this.columnPartyABank.FieldName = "PartyABank";
            this.columnPartyABank.Name = "columnPartyABank";
            this.columnPartyABank.Visible = true;
            this.columnPartyABank.VisibleIndex = 8;
            // 
            // columnPartyALegalEntity
            // 
            this.columnPartyALegalEntity.Caption = "Legal entity A";
            this.columnPartyALegalEntity.FieldName = "PartyALegalEntity";
            this.columnPartyALegalEntity.Name = "columnPartyALegalEntity";
            this.columnPartyALegalEntity.Visible = true;
            this.columnPartyALegalEntity.VisibleIndex = 9;
            // 
            // columnPartyATrader
            // 
            this.columnPartyATrader.Caption = "Trader A";
            this.columnPartyATrader.FieldName = "PartyATrader";
            this.columnPartyATrader.Name = "columnPartyATrader";
            this.columnPartyATrader.Visible = true;
            this.columnPartyATrader.VisibleIndex = 10;
            // 
            // columnPartyAFee
            // 
            this.columnPartyAFee.Caption = "Fee A";
            this.columnPartyAFee.ColumnEdit = this.decimalRepositoryItemTextEdit;
            this.columnPartyAFee.FieldName = "FeeA";
            this.columnPartyAFee.Name = "columnPartyAFee";
            this.columnPartyAFee.Visible = true;
            this.columnPartyAFee.VisibleIndex = 11;
            // 
            // decimalRepositoryItemTextEdit
            // 
            this.decimalRepositoryItemTextEdit.AutoHeight = false;
            this.decimalRepositoryItemTextEdit.Mask.EditMask = "###,####,###,###,##0.00#######";
            this.decimalRepositoryItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.decimalRepositoryItemTextEdit.Mask.ShowPlaceHolders = false;
            this.decimalRepositoryItemTextEdit.Mask.UseMaskAsDisplayFormat = true;
            this.decimalRepositoryItemTextEdit.Name = "decimalRepositoryItemTextEdit";
            // 
            // columnPartyAFeeCurrency
            // 
            this.columnPartyAFeeCurrency.Caption = "Curr";
            this.columnPartyAFeeCurrency.FieldName = "PartyAFeeCurrency";
            this.columnPartyAFeeCurrency.Name = "columnPartyAFeeCurrency";
            this.columnPartyAFeeCurrency.Visible = true;
            this.columnPartyAFeeCurrency.VisibleIndex = 12;
            // 
            // columnPartyBBank
            // 
            this.columnPartyBBank.Caption = "Bank B";
            this.columnPartyBBank.FieldName = "PartyBBank";
            this.columnPartyBBank.Name = "columnPartyBBank";
            this.columnPartyBBank.Visible = true;
            this.columnPartyBBank.VisibleIndex = 13;
            // 
            // columnPartyBLegalEntity
            // 
            this.columnPartyBLegalEntity.Caption = "Legal entity B";
            this.columnPartyBLegalEntity.FieldName = "PartyBLegalEntity";
            this.columnPartyBLegalEntity.Name = "columnPartyBLegalEntity";
            this.columnPartyBLegalEntity.Visible = true;
            this.columnPartyBLegalEntity.VisibleIndex = 14;
            // 
            // columnPartyBTrader
            // 
            this.columnPartyBTrader.Caption = "Trader B";
            this.columnPartyBTrader.FieldName = "PartyBTrader";
            this.columnPartyBTrader.Name = "columnPartyBTrader";
            this.columnPartyBTrader.Visible = true;
            this.columnPartyBTrader.VisibleIndex = 15;
            // 
            // columnPartyBFee
            // 
            this.columnPartyBFee.Caption = "Fee B";
            this.columnPartyBFee.ColumnEdit = this.decimalRepositoryItemTextEdit;
            this.columnPartyBFee.FieldName = "FeeB";
            this.columnPartyBFee.Name = "columnPartyBFee";
            this.columnPartyBFee.Visible = true;
            this.columnPartyBFee.VisibleIndex = 16;
            // 
            // columnPartyBFeeCurrency
            // 
            this.columnPartyBFeeCurrency.Caption = "Curr";
            this.columnPartyBFeeCurrency.FieldName = "PartyBFeeCurrency";
            this.columnPartyBFeeCurrency.Name = "columnPartyBFeeCurrency";
            this.columnPartyBFeeCurrency.Visible = true;
            this.columnPartyBFeeCurrency.VisibleIndex = 17;
            // 
            // columnTradeDirection
            // 
            this.columnTradeDirection.Caption = "Direction";
            this.columnTradeDirection.FieldName = "TradeDirection";
            this.columnTradeDirection.Name = "columnTradeDirection";
            this.columnTradeDirection.Visible = true;
            this.columnTradeDirection.VisibleIndex = 18;
            // 
            // HistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 561);
            this.Controls.Add(this.gridControl);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "HistoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History";
            this.Load += new System.EventHandler(this.HistoryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
