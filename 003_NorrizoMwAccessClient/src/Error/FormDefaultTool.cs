/*
 * Base dialog for tool windows: a sizable tool-window form with a content panel above an
 * Apply/Ok/Cancel button bar, where Ok is the form's accept button and Cancel its cancel button.
 * The FormClosing handler asks the virtual CancelClosing whether to keep the form open when the
 * user closes it. CancelClosing returns false by default, so the form closes unless a derived form
 * overrides it. An exception raised during that check is written through MarkitError.Write and the
 * form still closes.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.MwAccessCommon;
using log4net;

namespace Norrizo.MwAccess.Client.Error
{
    public class FormDefaultTool : DevExpress.XtraEditors.XtraForm
    {
        #region Attribute

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
		/// <summary>
		/// Protected so derived forms can add content to panelTool and wire the buttons; no click
		/// handlers are attached here.
		/// </summary>
		protected DevExpress.XtraEditors.PanelControl panelTool;
		protected DevExpress.XtraEditors.PanelControl panelButtons;
		protected DevExpress.XtraEditors.SimpleButton buttonApply;
		protected DevExpress.XtraEditors.SimpleButton OK_Button;
		protected DevExpress.XtraEditors.SimpleButton Cancel_Button;
        protected PanelControl panelControl1;
        protected SimpleButton simpleButton1;
        protected SimpleButton simpleButton2;
        protected SimpleButton simpleButton3;

        #endregion Attribute

        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public FormDefaultTool()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

        }

        #endregion Constructor

        #region Methods

        #region Events

        /// <summary>
        /// Form closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FormDefaultTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close the user starts can be vetoed; closes with any other CloseReason, such
            // as application exit or Windows shutdown, always proceed.
            try
            {
                // Cancel closing when core wasn't closing and form is currently open. We need that checking for cancel closing when for example modal form is open.
                if (e.CloseReason == CloseReason.UserClosing && CancelClosing())
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // e.Cancel is left unchanged here, so the form still closes after the error is
                // written.
                MarkitError.Write(ex.ToString());
            }
        }
        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Events

        #region Internals Methods

        #region data managements

        /// <summary>
        /// Contrôle de la fermeture de la fenêtre
        /// </summary>
        protected virtual bool CancelClosing()
        {
            // defaults
            return false;
        }

        #endregion data management

        #endregion Internals Methods

        #endregion Methods

        #region Code généré par le concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTool = new DevExpress.XtraEditors.PanelControl();
            this.panelButtons = new DevExpress.XtraEditors.PanelControl();
            this.buttonApply = new DevExpress.XtraEditors.SimpleButton();
            this.OK_Button = new DevExpress.XtraEditors.SimpleButton();
            this.Cancel_Button = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelTool)).BeginInit();
            this.panelTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTool
            // 
            this.panelTool.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTool.Controls.Add(this.panelButtons);
            this.panelTool.Location = new System.Drawing.Point(2, -1);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(354, 186);
            this.panelTool.TabIndex = 5;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.buttonApply);
            this.panelButtons.Controls.Add(this.OK_Button);
            this.panelButtons.Controls.Add(this.Cancel_Button);
            this.panelButtons.Location = new System.Drawing.Point(2, 189);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(352, 55);
            this.panelButtons.TabIndex = 6;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(139, 5);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(64, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(209, 5);
            this.OK_Button.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(64, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "Ok";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(279, 5);
            this.Cancel_Button.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(64, 23);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Location = new System.Drawing.Point(2, 191);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(352, 37);
            this.panelControl1.TabIndex = 6;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(139, 5);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(64, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Apply";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(209, 5);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(64, 23);
            this.simpleButton2.TabIndex = 0;
            this.simpleButton2.Text = "Ok";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton3.Location = new System.Drawing.Point(279, 5);
            this.simpleButton3.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(64, 23);
            this.simpleButton3.TabIndex = 1;
            this.simpleButton3.Text = "Cancel";
            // 
            // FormDefaultTool
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(313, 214);
            this.Controls.Add(this.panelTool);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormDefaultTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDefaultTool_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTool)).EndInit();
            this.panelTool.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Code généré par le concepteur Windows Form
    }
}
