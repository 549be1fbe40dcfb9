using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// A combo box bound to a ControlManager: the chosen item is the manager's value; a choice
    /// goes through BusinessLogic_Before (which may refuse it) and is then stored.
    /// </summary>
    public class ControlWrapperComboBoxEdit : ControlWrapper
    {
        private LabelControl labelControl;
        protected ComboBoxEdit comboBoxEdit;

        public ControlWrapperComboBoxEdit(MainForm mainForm, ComboBoxEdit comboBoxEdit, LabelControl labelControl)
            : base(mainForm, comboBoxEdit)
        {
            this.comboBoxEdit = comboBoxEdit;
            this.labelControl = labelControl;

            eventSubscribing();
        }

        override protected Object value
        {
            get
            {
                Object editValue = comboBoxEdit.EditValue;
                // An empty choice is no value.
                if (editValue is String && (String)editValue == "")
                    return null;
                return editValue;
            }

            set
            {
                comboBoxEdit.EditValue = value;
            }
        }

        protected void eventSubscribing()
        {
            comboBoxEdit.EditValueChanging += valueChanging;
            comboBoxEdit.EditValueChanged += valueChanged;
        }

        protected override void eventUnsubscribing()
        {
            comboBoxEdit.EditValueChanged -= valueChanged;
            comboBoxEdit.EditValueChanging -= valueChanging;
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
            if (ce == null)
                return;
            base.valueChanging(sender, e);
        }

        protected override void setIsReadOnly(Boolean isReadOnly)
        {
            // An editor read-only in the designer stays so.
            if (initialReadOnly)
                return;
            comboBoxEdit.Properties.ReadOnly = isReadOnly;
        }

        protected override void setVisible(Boolean isVisible)
        {
            comboBoxEdit.Visible = isVisible;
            if (labelControl != null)
                labelControl.Visible = isVisible;
        }

        protected override Boolean getVisible()
        {
            return comboBoxEdit.Visible;
        }

        protected override void setReadOnly(Boolean isReadOnly)
        {
            comboBoxEdit.Properties.ReadOnly = isReadOnly;
        }

        protected override Boolean getReadOnly()
        {
            return comboBoxEdit.Properties.ReadOnly;
        }
    }

    /// <summary>
    /// A combo box whose items are computed by its ControlManagerStringWithList (they depend on
    /// other values of the trade set): the list is refreshed with the value.
    /// </summary>
    public class ControlWrapperComboBoxEditWithVariableItemList : ControlWrapperComboBoxEdit
    {
        public ControlWrapperComboBoxEditWithVariableItemList(MainForm mainForm, ComboBoxEdit comboBoxEdit, LabelControl labelControl)
            : base(mainForm, comboBoxEdit, labelControl) { }

        private void setItems(String[] items)
        {
            eventUnsubscribing();
            Object currentValue = comboBoxEdit.EditValue;
            comboBoxEdit.Properties.Items.Clear();
            if (items != null)
                comboBoxEdit.Properties.Items.AddRange(items.Cast<Object>().ToArray());
            comboBoxEdit.EditValue = currentValue;
            eventSubscribingAgain();
        }

        /// <summary>
        /// Applies only when the editor shows the trade set of controlManager.
        /// </summary>
        public void SetItems(ControlManagerStringWithList controlManager)
        {
            if (ce != null && ce.TradeSetManager.BrokerSpecificIntradayTradeSetId == controlManager.TradeSetManager.BrokerSpecificIntradayTradeSetId)
                setItems(controlManager.Items);
        }

        override public void SetValue()
        {
            setItems((ce as ControlManagerStringWithList)?.Items);
            base.SetValue();
        }

        override public void ResetValue()
        {
            setItems(null);
            base.ResetValue();
        }
    }
}
