/*
 * Wraps a SimpleButton so it can be shown, hidden and enabled per trade set. Read-only maps to an
 * inverted Enabled, and Visible passes straight through to the button.
 */
using System;

using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using System.ServiceModel;
using System.Xml.Schema;

using Norrizo.MwAccess.TradeVariability;
using System.Xml.Serialization;

using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.Client
{
    public class ControlWrapperButton
    {
        private MainForm mainForm;
        
        private SimpleButton simpleButton;

        public ControlWrapperButton(MainForm mainForm, SimpleButton simpleButton)
        {
            this.mainForm = mainForm;

            
           
            this.simpleButton = simpleButton;
        }

        public void SetIsReadOnly(TradeSetManager tradeSetManager, Boolean isReadOnly)
        {
            // Unlike ControlWrapper, which compares trade set ids, this asks the form, so changes
            // for trade sets that are not focused leave the button as it is.
            if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(tradeSetManager))
            {
                this.simpleButton.Enabled = ! isReadOnly;
            }
        }

        public Boolean Visible
        {
            get
            {
                return this.simpleButton.Visible;
            }

            set
            {
                this.simpleButton.Visible = value;
            }
        }
    }
}
