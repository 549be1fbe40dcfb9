/*
 * Lays out two Delta-Cross tab pages, starts the shutdown timer, then finishes form
 * initialization.
 */
#pragma warning disable 1591

namespace Norrizo.MwAccess.Client
{
    partial class MainForm
    {
        private void InitializeComponentPart8()
        {
            // 
            // xtraTabPage_TradeSet_DeltaCrossShare
            // 
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_Price);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(textEdit_TradeSet_DeltaShare_Quantity);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_Quantity);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(textEdit_TradeSet_DeltaShare_DeltaPercent);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_DeltaPercent);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(textEdit_TradeSet_DeltaShare_RIC);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_RIC);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(textEdit_TradeSet_DeltaShare_Seller);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_Seller);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(checkEdit_TradeSet_DeltaShare_OffshoreCross);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(checkEdit_TradeSet_DeltaShare_DeltaCross);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_Buyer);
            xtraTabPage_TradeSet_DeltaCrossShare.Controls.Add(labelControl_TradeSet_DeltaShare_DeltaCross);
            xtraTabPage_TradeSet_DeltaCrossShare.Margin = new System.Windows.Forms.Padding(4);
            xtraTabPage_TradeSet_DeltaCrossShare.Name = "xtraTabPage_TradeSet_DeltaCrossShare";
            xtraTabPage_TradeSet_DeltaCrossShare.Size = new System.Drawing.Size(1193, 603);
            xtraTabPage_TradeSet_DeltaCrossShare.Text = "Delta-Cross";
            // 
            // comboBoxEdit_TradeSet_DeltaShare_Buyer
            // 
            comboBoxEdit_TradeSet_DeltaShare_Buyer.Location = new System.Drawing.Point(177, 70);
            comboBoxEdit_TradeSet_DeltaShare_Buyer.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEdit_TradeSet_DeltaShare_Buyer.MenuManager = toolbar;
            comboBoxEdit_TradeSet_DeltaShare_Buyer.Name = "comboBoxEdit_TradeSet_DeltaShare_Buyer";
            comboBoxEdit_TradeSet_DeltaShare_Buyer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_TradeSet_DeltaShare_Buyer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_TradeSet_DeltaShare_Buyer.Size = new System.Drawing.Size(200, 22);
            comboBoxEdit_TradeSet_DeltaShare_Buyer.TabIndex = 4;
            comboBoxEdit_TradeSet_DeltaShare_Buyer.ToolTipController = toolTipController;
            // 
            // textEdit_TradeSet_DeltaShare_Price
            // 
            textEdit_TradeSet_DeltaShare_Price.Location = new System.Drawing.Point(177, 230);
            textEdit_TradeSet_DeltaShare_Price.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaShare_Price.Name = "textEdit_TradeSet_DeltaShare_Price";
            textEdit_TradeSet_DeltaShare_Price.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit_TradeSet_DeltaShare_Price.Properties.Mask.EditMask = "###,###,###,###,##0.00####";
            textEdit_TradeSet_DeltaShare_Price.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_TradeSet_DeltaShare_Price.Properties.Mask.ShowPlaceHolders = false;
            textEdit_TradeSet_DeltaShare_Price.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_TradeSet_DeltaShare_Price.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaShare_Price.TabIndex = 3;
            textEdit_TradeSet_DeltaShare_Price.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaShare_Price
            // 
            labelControl_TradeSet_DeltaShare_Price.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_Price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_Price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_Price.Location = new System.Drawing.Point(24, 234);
            labelControl_TradeSet_DeltaShare_Price.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_Price.Name = "labelControl_TradeSet_DeltaShare_Price";
            labelControl_TradeSet_DeltaShare_Price.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_Price.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_Price.Text = "Share Price:";
            // 
            // textEdit_TradeSet_DeltaShare_Quantity
            // 
            textEdit_TradeSet_DeltaShare_Quantity.Location = new System.Drawing.Point(177, 198);
            textEdit_TradeSet_DeltaShare_Quantity.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaShare_Quantity.Name = "textEdit_TradeSet_DeltaShare_Quantity";
            textEdit_TradeSet_DeltaShare_Quantity.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit_TradeSet_DeltaShare_Quantity.Properties.Mask.EditMask = "###,###,###,###,##0";
            textEdit_TradeSet_DeltaShare_Quantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_TradeSet_DeltaShare_Quantity.Properties.Mask.ShowPlaceHolders = false;
            textEdit_TradeSet_DeltaShare_Quantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_TradeSet_DeltaShare_Quantity.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaShare_Quantity.TabIndex = 3;
            textEdit_TradeSet_DeltaShare_Quantity.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaShare_Quantity
            // 
            labelControl_TradeSet_DeltaShare_Quantity.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_Quantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_Quantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_Quantity.Location = new System.Drawing.Point(24, 202);
            labelControl_TradeSet_DeltaShare_Quantity.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_Quantity.Name = "labelControl_TradeSet_DeltaShare_Quantity";
            labelControl_TradeSet_DeltaShare_Quantity.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_Quantity.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_Quantity.Text = "Quantity:";
            // 
            // textEdit_TradeSet_DeltaShare_DeltaPercent
            // 
            textEdit_TradeSet_DeltaShare_DeltaPercent.Location = new System.Drawing.Point(177, 166);
            textEdit_TradeSet_DeltaShare_DeltaPercent.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaShare_DeltaPercent.Name = "textEdit_TradeSet_DeltaShare_DeltaPercent";
            textEdit_TradeSet_DeltaShare_DeltaPercent.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit_TradeSet_DeltaShare_DeltaPercent.Properties.Mask.EditMask = "###,###,###,###,##0.00####";
            textEdit_TradeSet_DeltaShare_DeltaPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_TradeSet_DeltaShare_DeltaPercent.Properties.Mask.ShowPlaceHolders = false;
            textEdit_TradeSet_DeltaShare_DeltaPercent.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_TradeSet_DeltaShare_DeltaPercent.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaShare_DeltaPercent.TabIndex = 3;
            textEdit_TradeSet_DeltaShare_DeltaPercent.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaShare_DeltaPercent
            // 
            labelControl_TradeSet_DeltaShare_DeltaPercent.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_DeltaPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_DeltaPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_DeltaPercent.Location = new System.Drawing.Point(24, 170);
            labelControl_TradeSet_DeltaShare_DeltaPercent.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_DeltaPercent.Name = "labelControl_TradeSet_DeltaShare_DeltaPercent";
            labelControl_TradeSet_DeltaShare_DeltaPercent.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_DeltaPercent.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_DeltaPercent.Text = "Delta (%):";
            // 
            // textEdit_TradeSet_DeltaShare_RIC
            // 
            textEdit_TradeSet_DeltaShare_RIC.Location = new System.Drawing.Point(177, 134);
            textEdit_TradeSet_DeltaShare_RIC.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaShare_RIC.Name = "textEdit_TradeSet_DeltaShare_RIC";
            textEdit_TradeSet_DeltaShare_RIC.Properties.ReadOnly = true;
            textEdit_TradeSet_DeltaShare_RIC.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaShare_RIC.TabIndex = 3;
            textEdit_TradeSet_DeltaShare_RIC.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaShare_RIC
            // 
            labelControl_TradeSet_DeltaShare_RIC.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_RIC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_RIC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_RIC.Location = new System.Drawing.Point(24, 138);
            labelControl_TradeSet_DeltaShare_RIC.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_RIC.Name = "labelControl_TradeSet_DeltaShare_RIC";
            labelControl_TradeSet_DeltaShare_RIC.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_RIC.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_RIC.Text = "Share RIC:";
            // 
            // textEdit_TradeSet_DeltaShare_Seller
            // 
            textEdit_TradeSet_DeltaShare_Seller.Location = new System.Drawing.Point(177, 102);
            textEdit_TradeSet_DeltaShare_Seller.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaShare_Seller.MenuManager = toolbar;
            textEdit_TradeSet_DeltaShare_Seller.Name = "textEdit_TradeSet_DeltaShare_Seller";
            textEdit_TradeSet_DeltaShare_Seller.Properties.ReadOnly = true;
            textEdit_TradeSet_DeltaShare_Seller.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaShare_Seller.TabIndex = 3;
            textEdit_TradeSet_DeltaShare_Seller.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaShare_Seller
            // 
            labelControl_TradeSet_DeltaShare_Seller.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_Seller.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_Seller.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_Seller.Location = new System.Drawing.Point(24, 106);
            labelControl_TradeSet_DeltaShare_Seller.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_Seller.Name = "labelControl_TradeSet_DeltaShare_Seller";
            labelControl_TradeSet_DeltaShare_Seller.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_Seller.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_Seller.Text = "Seller of the hedge:";
            // 
            // checkEdit_TradeSet_DeltaShare_OffshoreCross
            // 
            checkEdit_TradeSet_DeltaShare_OffshoreCross.Location = new System.Drawing.Point(177, 262);
            checkEdit_TradeSet_DeltaShare_OffshoreCross.Margin = new System.Windows.Forms.Padding(4);
            checkEdit_TradeSet_DeltaShare_OffshoreCross.Name = "checkEdit_TradeSet_DeltaShare_OffshoreCross";
            checkEdit_TradeSet_DeltaShare_OffshoreCross.Properties.Caption = "London Offshore Cross";
            checkEdit_TradeSet_DeltaShare_OffshoreCross.Size = new System.Drawing.Size(200, 24);
            checkEdit_TradeSet_DeltaShare_OffshoreCross.TabIndex = 1;
            // 
            // checkEdit_TradeSet_DeltaShare_DeltaCross
            // 
            checkEdit_TradeSet_DeltaShare_DeltaCross.Location = new System.Drawing.Point(177, 28);
            checkEdit_TradeSet_DeltaShare_DeltaCross.Margin = new System.Windows.Forms.Padding(4);
            checkEdit_TradeSet_DeltaShare_DeltaCross.MenuManager = toolbar;
            checkEdit_TradeSet_DeltaShare_DeltaCross.Name = "checkEdit_TradeSet_DeltaShare_DeltaCross";
            checkEdit_TradeSet_DeltaShare_DeltaCross.Properties.Caption = "";
            checkEdit_TradeSet_DeltaShare_DeltaCross.Size = new System.Drawing.Size(29, 24);
            checkEdit_TradeSet_DeltaShare_DeltaCross.TabIndex = 1;
            // 
            // labelControl_TradeSet_DeltaShare_Buyer
            // 
            labelControl_TradeSet_DeltaShare_Buyer.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_Buyer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_Buyer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_Buyer.Location = new System.Drawing.Point(24, 74);
            labelControl_TradeSet_DeltaShare_Buyer.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_Buyer.Name = "labelControl_TradeSet_DeltaShare_Buyer";
            labelControl_TradeSet_DeltaShare_Buyer.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_Buyer.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_Buyer.Text = "Buyer of the hedge:";
            // 
            // labelControl_TradeSet_DeltaShare_DeltaCross
            // 
            labelControl_TradeSet_DeltaShare_DeltaCross.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaShare_DeltaCross.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaShare_DeltaCross.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaShare_DeltaCross.Location = new System.Drawing.Point(24, 32);
            labelControl_TradeSet_DeltaShare_DeltaCross.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaShare_DeltaCross.Name = "labelControl_TradeSet_DeltaShare_DeltaCross";
            labelControl_TradeSet_DeltaShare_DeltaCross.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaShare_DeltaCross.TabIndex = 0;
            labelControl_TradeSet_DeltaShare_DeltaCross.Text = "Delta-Cross:";
            // 
            // xtraTabPage_TradeSet_DeltaCrossIndex
            // 
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(textEdit_TradeSet_DeltaIndex_Description);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_Index);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(comboBoxEdit_TradeSet_DeltaIndex_Buyer);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(textEdit_TradeSet_DeltaIndex_FuturePrice);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_FuturePrice);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(textEdit_TradeSet_DeltaIndex_Quantity);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_Quantity);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(textEdit_TradeSet_DeltaIndex_DeltaPercent);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_DeltaPercent);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(textEdit_TradeSet_DeltaIndex_Future);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_Future);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(textEdit_TradeSet_DeltaIndex_Seller);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_Seller);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_FutureMaturity);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(checkEdit_TradeSet_DeltaIndex_DeltaCross);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_Buyer);
            xtraTabPage_TradeSet_DeltaCrossIndex.Controls.Add(labelControl_TradeSet_DeltaIndex_DeltaCross);
            xtraTabPage_TradeSet_DeltaCrossIndex.Margin = new System.Windows.Forms.Padding(4);
            xtraTabPage_TradeSet_DeltaCrossIndex.Name = "xtraTabPage_TradeSet_DeltaCrossIndex";
            xtraTabPage_TradeSet_DeltaCrossIndex.Size = new System.Drawing.Size(1193, 603);
            xtraTabPage_TradeSet_DeltaCrossIndex.Text = "Delta-Cross";
            // 
            // textEdit_TradeSet_DeltaIndex_Description
            // 
            textEdit_TradeSet_DeltaIndex_Description.Location = new System.Drawing.Point(177, 164);
            textEdit_TradeSet_DeltaIndex_Description.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaIndex_Description.Name = "textEdit_TradeSet_DeltaIndex_Description";
            textEdit_TradeSet_DeltaIndex_Description.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaIndex_Description.TabIndex = 21;
            textEdit_TradeSet_DeltaIndex_Description.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaIndex_Index
            // 
            labelControl_TradeSet_DeltaIndex_Index.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_Index.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_Index.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_Index.Location = new System.Drawing.Point(24, 168);
            labelControl_TradeSet_DeltaIndex_Index.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_Index.Name = "labelControl_TradeSet_DeltaIndex_Index";
            labelControl_TradeSet_DeltaIndex_Index.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_Index.TabIndex = 20;
            labelControl_TradeSet_DeltaIndex_Index.Text = "Index:";
            // 
            // comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity
            // 
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Location = new System.Drawing.Point(177, 194);
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Name = "comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity";
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.Size = new System.Drawing.Size(200, 22);
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.TabIndex = 19;
            comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.ToolTipController = toolTipController;
            // 
            // comboBoxEdit_TradeSet_DeltaIndex_Buyer
            // 
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.Location = new System.Drawing.Point(177, 70);
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.Margin = new System.Windows.Forms.Padding(4);
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.MenuManager = toolbar;
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.Name = "comboBoxEdit_TradeSet_DeltaIndex_Buyer";
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.Size = new System.Drawing.Size(200, 22);
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.TabIndex = 19;
            comboBoxEdit_TradeSet_DeltaIndex_Buyer.ToolTipController = toolTipController;
            // 
            // textEdit_TradeSet_DeltaIndex_FuturePrice
            // 
            textEdit_TradeSet_DeltaIndex_FuturePrice.Location = new System.Drawing.Point(177, 290);
            textEdit_TradeSet_DeltaIndex_FuturePrice.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaIndex_FuturePrice.Name = "textEdit_TradeSet_DeltaIndex_FuturePrice";
            textEdit_TradeSet_DeltaIndex_FuturePrice.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit_TradeSet_DeltaIndex_FuturePrice.Properties.Mask.EditMask = "###,###,###,###,##0.00####";
            textEdit_TradeSet_DeltaIndex_FuturePrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_TradeSet_DeltaIndex_FuturePrice.Properties.Mask.ShowPlaceHolders = false;
            textEdit_TradeSet_DeltaIndex_FuturePrice.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_TradeSet_DeltaIndex_FuturePrice.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaIndex_FuturePrice.TabIndex = 14;
            textEdit_TradeSet_DeltaIndex_FuturePrice.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaIndex_FuturePrice
            // 
            labelControl_TradeSet_DeltaIndex_FuturePrice.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_FuturePrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_FuturePrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_FuturePrice.Location = new System.Drawing.Point(24, 294);
            labelControl_TradeSet_DeltaIndex_FuturePrice.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_FuturePrice.Name = "labelControl_TradeSet_DeltaIndex_FuturePrice";
            labelControl_TradeSet_DeltaIndex_FuturePrice.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_FuturePrice.TabIndex = 5;
            labelControl_TradeSet_DeltaIndex_FuturePrice.Text = "Future Price:";
            // 
            // textEdit_TradeSet_DeltaIndex_Quantity
            // 
            textEdit_TradeSet_DeltaIndex_Quantity.Location = new System.Drawing.Point(177, 258);
            textEdit_TradeSet_DeltaIndex_Quantity.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaIndex_Quantity.Name = "textEdit_TradeSet_DeltaIndex_Quantity";
            textEdit_TradeSet_DeltaIndex_Quantity.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit_TradeSet_DeltaIndex_Quantity.Properties.Mask.EditMask = "###,###,###,###,##0";
            textEdit_TradeSet_DeltaIndex_Quantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_TradeSet_DeltaIndex_Quantity.Properties.Mask.ShowPlaceHolders = false;
            textEdit_TradeSet_DeltaIndex_Quantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_TradeSet_DeltaIndex_Quantity.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaIndex_Quantity.TabIndex = 15;
            textEdit_TradeSet_DeltaIndex_Quantity.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaIndex_Quantity
            // 
            labelControl_TradeSet_DeltaIndex_Quantity.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_Quantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_Quantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_Quantity.Location = new System.Drawing.Point(24, 262);
            labelControl_TradeSet_DeltaIndex_Quantity.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_Quantity.Name = "labelControl_TradeSet_DeltaIndex_Quantity";
            labelControl_TradeSet_DeltaIndex_Quantity.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_Quantity.TabIndex = 6;
            labelControl_TradeSet_DeltaIndex_Quantity.Text = "Quantity:";
            // 
            // textEdit_TradeSet_DeltaIndex_DeltaPercent
            // 
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Location = new System.Drawing.Point(177, 226);
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Name = "textEdit_TradeSet_DeltaIndex_DeltaPercent";
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Properties.Mask.EditMask = "###,###,###,###,##0.00####";
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Properties.Mask.ShowPlaceHolders = false;
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_TradeSet_DeltaIndex_DeltaPercent.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaIndex_DeltaPercent.TabIndex = 16;
            textEdit_TradeSet_DeltaIndex_DeltaPercent.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaIndex_DeltaPercent
            // 
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_DeltaPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Location = new System.Drawing.Point(24, 230);
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Name = "labelControl_TradeSet_DeltaIndex_DeltaPercent";
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_DeltaPercent.TabIndex = 7;
            labelControl_TradeSet_DeltaIndex_DeltaPercent.Text = "Delta (%):";
            // 
            // textEdit_TradeSet_DeltaIndex_Future
            // 
            textEdit_TradeSet_DeltaIndex_Future.Location = new System.Drawing.Point(177, 134);
            textEdit_TradeSet_DeltaIndex_Future.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaIndex_Future.Name = "textEdit_TradeSet_DeltaIndex_Future";
            textEdit_TradeSet_DeltaIndex_Future.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaIndex_Future.TabIndex = 17;
            textEdit_TradeSet_DeltaIndex_Future.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaIndex_Future
            // 
            labelControl_TradeSet_DeltaIndex_Future.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_Future.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_Future.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_Future.Location = new System.Drawing.Point(24, 138);
            labelControl_TradeSet_DeltaIndex_Future.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_Future.Name = "labelControl_TradeSet_DeltaIndex_Future";
            labelControl_TradeSet_DeltaIndex_Future.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_Future.TabIndex = 8;
            labelControl_TradeSet_DeltaIndex_Future.Text = "RIC:";
            // 
            // textEdit_TradeSet_DeltaIndex_Seller
            // 
            textEdit_TradeSet_DeltaIndex_Seller.Location = new System.Drawing.Point(177, 102);
            textEdit_TradeSet_DeltaIndex_Seller.Margin = new System.Windows.Forms.Padding(4);
            textEdit_TradeSet_DeltaIndex_Seller.MenuManager = toolbar;
            textEdit_TradeSet_DeltaIndex_Seller.Name = "textEdit_TradeSet_DeltaIndex_Seller";
            textEdit_TradeSet_DeltaIndex_Seller.Properties.ReadOnly = true;
            textEdit_TradeSet_DeltaIndex_Seller.Size = new System.Drawing.Size(200, 22);
            textEdit_TradeSet_DeltaIndex_Seller.TabIndex = 18;
            textEdit_TradeSet_DeltaIndex_Seller.ToolTipController = toolTipController;
            // 
            // labelControl_TradeSet_DeltaIndex_Seller
            // 
            labelControl_TradeSet_DeltaIndex_Seller.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_Seller.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_Seller.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_Seller.Location = new System.Drawing.Point(24, 106);
            labelControl_TradeSet_DeltaIndex_Seller.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_Seller.Name = "labelControl_TradeSet_DeltaIndex_Seller";
            labelControl_TradeSet_DeltaIndex_Seller.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_Seller.TabIndex = 9;
            labelControl_TradeSet_DeltaIndex_Seller.Text = "Seller of the hedge:";
            // 
            // labelControl_TradeSet_DeltaIndex_FutureMaturity
            // 
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_FutureMaturity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Location = new System.Drawing.Point(24, 198);
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Name = "labelControl_TradeSet_DeltaIndex_FutureMaturity";
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_FutureMaturity.TabIndex = 10;
            labelControl_TradeSet_DeltaIndex_FutureMaturity.Text = "Future Maturity:";
            // 
            // checkEdit_TradeSet_DeltaIndex_DeltaCross
            // 
            checkEdit_TradeSet_DeltaIndex_DeltaCross.Location = new System.Drawing.Point(177, 28);
            checkEdit_TradeSet_DeltaIndex_DeltaCross.Margin = new System.Windows.Forms.Padding(4);
            checkEdit_TradeSet_DeltaIndex_DeltaCross.MenuManager = toolbar;
            checkEdit_TradeSet_DeltaIndex_DeltaCross.Name = "checkEdit_TradeSet_DeltaIndex_DeltaCross";
            checkEdit_TradeSet_DeltaIndex_DeltaCross.Properties.Caption = "";
            checkEdit_TradeSet_DeltaIndex_DeltaCross.Size = new System.Drawing.Size(29, 24);
            checkEdit_TradeSet_DeltaIndex_DeltaCross.TabIndex = 13;
            // 
            // labelControl_TradeSet_DeltaIndex_Buyer
            // 
            labelControl_TradeSet_DeltaIndex_Buyer.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_Buyer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_Buyer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_Buyer.Location = new System.Drawing.Point(24, 74);
            labelControl_TradeSet_DeltaIndex_Buyer.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_Buyer.Name = "labelControl_TradeSet_DeltaIndex_Buyer";
            labelControl_TradeSet_DeltaIndex_Buyer.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_Buyer.TabIndex = 10;
            labelControl_TradeSet_DeltaIndex_Buyer.Text = "Buyer of the hedge:";
            // 
            // labelControl_TradeSet_DeltaIndex_DeltaCross
            // 
            labelControl_TradeSet_DeltaIndex_DeltaCross.Appearance.Options.UseTextOptions = true;
            labelControl_TradeSet_DeltaIndex_DeltaCross.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl_TradeSet_DeltaIndex_DeltaCross.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_TradeSet_DeltaIndex_DeltaCross.Location = new System.Drawing.Point(24, 32);
            labelControl_TradeSet_DeltaIndex_DeltaCross.Margin = new System.Windows.Forms.Padding(4);
            labelControl_TradeSet_DeltaIndex_DeltaCross.Name = "labelControl_TradeSet_DeltaIndex_DeltaCross";
            labelControl_TradeSet_DeltaIndex_DeltaCross.Size = new System.Drawing.Size(142, 16);
            labelControl_TradeSet_DeltaIndex_DeltaCross.TabIndex = 11;
            labelControl_TradeSet_DeltaIndex_DeltaCross.Text = "Delta-Cross:";
            // 
            // timerAutoShutdown
            // 
            timerAutoShutdown.Enabled = true;
            timerAutoShutdown.Interval = 100000;
            timerAutoShutdown.Tick += timerAutoShutdown_Tick;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1197, 1033);
            Controls.Add(xtraTabControl_Main);
            Controls.Add(ribbonStatusBar1);
            Controls.Add(toolbar);
            Margin = new System.Windows.Forms.Padding(4);
            MinimumSize = new System.Drawing.Size(1024, 640);
            Name = "MainForm";
            Text = "UTS Markitwire Access";
            FormClosing += MainForm_FormClosing;
            FormClosed += MainForm_FormClosed;
            Shown += MainForm_Shown;
            ((System.ComponentModel.ISupportInitialize)panelControl_TradeList).EndInit();
            panelControl_TradeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_TradeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_TradeList).EndInit();
            panelControl_TradeDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_TradeDescription).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuRefresh).EndInit();
            ((System.ComponentModel.ISupportInitialize)toolbar).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEditSend).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEditRefreshBusy).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemImageEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Main).EndInit();
            xtraTabControl_Main.ResumeLayout(false);
            xtraTabPage_Trades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            xtraTabPage_TradeSets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).EndInit();
            splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).EndInit();
            splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_TradeSetList).EndInit();
            panelControl_TradeSetList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_TradeSetList).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_TradeSetList).EndInit();
            panelControl_TradeSetDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_TradeSetDescription).EndInit();
            xtraTabControl_TradeSetDescription.ResumeLayout(false);
            xtraTabPage_TradeSet_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_BrokerTradeSetId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_TotalNumberOfTrades.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_MwAccessTradeSetId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_MarketName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_MwAccessTradeSetModificationId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_TradeState.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_BrokerSpecificIntradayTradeSetId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_CreationDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_BrokerName.Properties).EndInit();
            xtraTabPage_TradeSet_Parties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)popupMenuRecent).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_Parties_PartyB_FeeAmount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_BrokerName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_TraderName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_BankName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyB_BankCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_TradeSet_Parties_PartyA_FeeAmount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_BrokerName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_TraderName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_BankName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_TradeSet_Parties_PartyA_BankCode.Properties).EndInit();
        }
    }
}

#pragma warning restore 1591
