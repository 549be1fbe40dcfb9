/*
 * Adapts a DevExpress CheckEdit to the ControlWrapper base, which reads and writes the check state
 * through value and is told of edits through the EditValueChanging and EditValueChanged handlers
 * attached here.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// A check box bound to a ControlManagerBoolean; no value shows unchecked.
    /// </summary>
    public class ControlWrapperCheckEdit : ControlWrapper
    {
        private CheckEdit checkEdit;

        public ControlWrapperCheckEdit(MainForm mainForm, CheckEdit checkEdit)
            : base(mainForm, checkEdit)
        {
            this.checkEdit = checkEdit;

            eventSubscribing();
        }

        override protected Object value
        {
            get
            {
                return checkEdit.Checked;
            }

            set
            {
                // Only a boxed true checks the box. Null, false or a value of another type, such
                // as the string "true", leaves it unchecked.
                checkEdit.Checked = value is Boolean && (Boolean)value;
            }
        }

        protected void eventSubscribing()
        {
            checkEdit.EditValueChanging += valueChanging;
            checkEdit.EditValueChanged += valueChanged;
        }

        protected override void eventUnsubscribing()
        {
            // This removes the same two handlers that eventSubscribing adds, so after a matching
            // unsubscribe and subscribe each handler is attached once.
            checkEdit.EditValueChanged -= valueChanged;
            checkEdit.EditValueChanging -= valueChanging;
        }

        protected override void eventSubscribingAgain()
        {
            eventSubscribing();
        }

        protected override Boolean eventValueProcessing(Object newValue)
        {
            return ce != null;
        }

        override protected void valueChanging(Object sender, ChangingEventArgs e)
        {
            // With ce null the base valueChanging is skipped, and eventValueProcessing reports
            // false in the same case.
            if (ce == null)
                return;
            base.valueChanging(sender, e);
        }

        protected override void setIsReadOnly(Boolean isReadOnly)
        {
            // When initialReadOnly is set, the box keeps its state whatever isReadOnly asks;
            // setReadOnly below has no such check and always applies.
            if (initialReadOnly)
                return;
            checkEdit.Properties.ReadOnly = isReadOnly;
        }

        protected override void setVisible(Boolean isVisible)
        {
            checkEdit.Visible = isVisible;
        }

        protected override Boolean getVisible()
        {
            return checkEdit.Visible;
        }

        protected override void setReadOnly(Boolean isReadOnly)
        {
            checkEdit.Properties.ReadOnly = isReadOnly;
        }

        protected override Boolean getReadOnly()
        {
            return checkEdit.Properties.ReadOnly;
        }
    }
}
