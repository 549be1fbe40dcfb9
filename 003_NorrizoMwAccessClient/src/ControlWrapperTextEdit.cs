/*
 * Binds a TextEdit and an optional label to a ControlManager and reacts on validation, when focus
 * leaves, not on each keystroke. priorValue holds the last value written or accepted. Validating
 * compares the edited value with it and lets valueChanging cancel leaving the field; Validated
 * then forwards the value if eventValueProcessing finds it differs. Writes made in code raise no
 * validation events, and the value setter also refreshes priorValue, so the detach and reattach
 * hooks are empty.
 */
using System;

using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using System.ServiceModel;
using System.Xml.Schema;

using Norrizo.MwAccess.TradeVariability;
using System.Xml.Serialization;


using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Controls;

using System.ComponentModel;

namespace Norrizo.MwAccess.Client
{
    public class ControlWrapperTextEdit : ControlWrapper
    {
        private LabelControl labelControl;
        private TextEdit textEdit;
        private Object priorValue;

        public ControlWrapperTextEdit(MainForm mainForm, TextEdit textEdit, LabelControl labelControl)
            :
        base(mainForm, textEdit)
        {
            this.textEdit = textEdit;
            this.labelControl = labelControl;

            eventSubscribing();
        }

        override protected Object value
        {
            get
            {
                return textEdit.EditValue;
            }

            set
            {
                textEdit.EditValue = value;
                // Keeping priorValue in step means the next validation compares against the value
                // just written, not an older one.
                priorValue = value;
            }
        }



        protected void eventSubscribing()
        {
            textEdit.Validating += textEdit_Validating;
            textEdit.Validated  += valueChanged;
        }

        private void textEdit_Validating(Object sender, CancelEventArgs e)
        {
            Object valueAfterChange = ((TextEdit)sender).EditValue;
            Object oldValue = priorValue;     

            // Equals treats separately boxed equal values, such as two boxed 5s, as unchanged, and
            // two nulls also count as unchanged, so leaving an untouched field runs no business
            // check.
            if
            (
                ((valueAfterChange != null)  &&  valueAfterChange.Equals(priorValue))
            ||
                    
                    (
                        (valueAfterChange == null)
                                 &&
                        (priorValue == null)
                    )
            )
            {
                return;
            }

            ChangingEventArgs args = new ChangingEventArgs(oldValue, valueAfterChange);


            // If the manager cancels, setting e.Cancel keeps focus in the editor, and Validated
            // does not run.
            valueChanging(sender, args);
            

            if (args.Cancel)
            {
                e.Cancel = true;
            }
        }

        protected override void eventUnsubscribing()
        {
        }

        protected override void eventSubscribingAgain()
        {
        }

        protected override Boolean eventValueProcessing(Object newValue)
        {
            // On Object, == compares references, so a separately boxed 5 after a prior boxed 5
            // counts as new here; priorValue is updated and the value is sent on.
            if (newValue == priorValue)
            {
                return false;
            }

            else
            {
                priorValue = newValue;
                return true;
            }
        }

        protected override void setIsReadOnly(Boolean isReadOnly)
        {
            // Editors that were read-only at design time are never made editable by trade-set
            // state; here the guard sits on setIsReadOnly, while setReadOnly has none.
            if (initialReadOnly)
            {
                return;
            }

            textEdit.Properties.ReadOnly = isReadOnly;
        }

        protected override void setVisible(Boolean isVisible)
        {
            textEdit.Visible = isVisible;

            // The label is optional for this wrapper, so it is changed only when one was given.
            if (labelControl != null)
            {
                labelControl.Visible = isVisible;             
            }
        }

        protected override Boolean getVisible()
        {
            return textEdit.Visible;
        }

        protected override void setReadOnly(Boolean isReadOnly)
        {
            textEdit.ReadOnly = isReadOnly;
        }

        protected override Boolean getReadOnly()
        {
            return textEdit.ReadOnly;
        }
    }
}
