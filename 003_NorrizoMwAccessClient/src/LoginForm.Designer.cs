namespace Norrizo.MwAccess.Client {
    partial class LoginForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textEdit_Password = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Connect = new DevExpress.XtraEditors.SimpleButton();
            this.label_Password = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_BrokerCode = new DevExpress.XtraEditors.TextEdit();
            this.label_BrokerCode = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.repositoryPicture = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.barText = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.configLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.remenberPasswordEdit = new DevExpress.XtraEditors.CheckEdit();
            this.barMarquee = new DevExpress.XtraBars.BarEditItem();
            this.repositoryMarquee = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BrokerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remenberPasswordEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryMarquee)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Password
            // 
            this.textEdit_Password.Location = new System.Drawing.Point(129, 52);
            this.textEdit_Password.Name = "textEdit_Password";
            this.textEdit_Password.Properties.PasswordChar = '*';
            this.textEdit_Password.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Password.TabIndex = 3;
            // 
            // simpleButton_Connect
            // 
            this.simpleButton_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Connect.Location = new System.Drawing.Point(129, 121);
            this.simpleButton_Connect.Name = "simpleButton_Connect";
            this.simpleButton_Connect.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Connect.TabIndex = 4;
            this.simpleButton_Connect.Text = "Connect";
            this.simpleButton_Connect.Click += new System.EventHandler(this.simpleButton_Connect_Click);
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(30, 56);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(50, 13);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "Password:";
            // 
            // textEdit_BrokerCode
            // 
            this.textEdit_BrokerCode.Location = new System.Drawing.Point(129, 26);
            this.textEdit_BrokerCode.Name = "textEdit_BrokerCode";
            this.textEdit_BrokerCode.Size = new System.Drawing.Size(100, 20);
            this.textEdit_BrokerCode.TabIndex = 1;
            // 
            // label_BrokerCode
            // 
            this.label_BrokerCode.Location = new System.Drawing.Point(30, 30);
            this.label_BrokerCode.Name = "label_BrokerCode";
            this.label_BrokerCode.Size = new System.Drawing.Size(63, 13);
            this.label_BrokerCode.TabIndex = 0;
            this.label_BrokerCode.Text = "Broker Code:";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barText,
            this.barMarquee});
            this.barManager1.MaxItemId = 4;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryPicture,
            this.repositoryMarquee});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barText),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMarquee)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // repositoryPicture
            // 
            this.repositoryPicture.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryPicture.Appearance.Options.UseBackColor = true;
            this.repositoryPicture.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryPicture.Name = "repositoryPicture";
            this.repositoryPicture.ReadOnly = true;
            this.repositoryPicture.ShowMenu = false;
            this.repositoryPicture.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // barText
            // 
            this.barText.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barText.Caption = "barText";
            this.barText.Id = 1;
            this.barText.Name = "barText";
            this.barText.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(262, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 165);
            this.barDockControlBottom.Size = new System.Drawing.Size(262, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 165);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(262, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 165);
            // 
            // configLink
            // 
            this.configLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.configLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.configLink.Location = new System.Drawing.Point(33, 126);
            this.configLink.Name = "configLink";
            this.configLink.Size = new System.Drawing.Size(77, 13);
            this.configLink.TabIndex = 5;
            this.configLink.Text = "Configuration...";
            this.configLink.Click += new System.EventHandler(this.configLink_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.remenberPasswordEdit);
            this.mainPanel.Controls.Add(this.label_BrokerCode);
            this.mainPanel.Controls.Add(this.configLink);
            this.mainPanel.Controls.Add(this.textEdit_Password);
            this.mainPanel.Controls.Add(this.simpleButton_Connect);
            this.mainPanel.Controls.Add(this.textEdit_BrokerCode);
            this.mainPanel.Controls.Add(this.label_Password);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(262, 165);
            this.mainPanel.TabIndex = 0;
            // 
            // remenberPasswordEdit
            // 
            this.remenberPasswordEdit.Location = new System.Drawing.Point(33, 78);
            this.remenberPasswordEdit.MenuManager = this.barManager1;
            this.remenberPasswordEdit.Name = "remenberPasswordEdit";
            this.remenberPasswordEdit.Properties.Caption = "Remember password";
            this.remenberPasswordEdit.Size = new System.Drawing.Size(196, 19);
            this.remenberPasswordEdit.TabIndex = 6;
            // 
            // barMarquee
            // 
            this.barMarquee.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barMarquee.CanOpenEdit = false;
            this.barMarquee.Caption = "Processing. Please wait...";
            this.barMarquee.Edit = this.repositoryMarquee;
            this.barMarquee.EditHeight = 15;
            this.barMarquee.EditWidth = 68;
            this.barMarquee.Id = 3;
            this.barMarquee.Name = "barMarquee";
            // 
            // repositoryMarquee
            // 
            this.repositoryMarquee.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.repositoryMarquee.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryMarquee.AppearanceReadOnly.BorderColor = System.Drawing.Color.Transparent;
            this.repositoryMarquee.MarqueeWidth = 15;
            this.repositoryMarquee.Name = "repositoryMarquee";
            this.repositoryMarquee.ReadOnly = true;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.simpleButton_Connect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 190);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login to MwAccess";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BrokerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remenberPasswordEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryMarquee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEdit_Password;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Connect;
        private DevExpress.XtraEditors.LabelControl label_Password;
        private DevExpress.XtraEditors.TextEdit textEdit_BrokerCode;
        private DevExpress.XtraEditors.LabelControl label_BrokerCode;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryPicture;
        private DevExpress.XtraBars.BarStaticItem barText;
        private DevExpress.XtraEditors.HyperlinkLabelControl configLink;
        private DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraEditors.CheckEdit remenberPasswordEdit;
        private DevExpress.XtraBars.BarEditItem barMarquee;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryMarquee;
    }
}
