/*
 * Binds a CheckedComboBoxEdit and its label to a ControlManagerCheckedComboBoxEdit. Reading the
 * value converts the checked items through
 * PropertyInstance_CheckedComboBoxEditItem.ConvertItemListToValue. Writing takes a string and
 * applies it through PropertyInstance_CheckedComboBoxEdit.SetTheControlValue. The list of choices
 * comes from the manager, so SetValue reloads the items before writing the value, and ResetValue
 * empties them first. An item reload keeps the ticks on items still present and detaches the
 * change handlers meanwhile; a rejected change puts an error text on the editor.
 */
using System;
using System.Collections.Generic;
using Norrizo.MwAccess.TradeVariability;

using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using System.ServiceModel;
using System.Xml.Schema;



using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Norrizo.MwAccess.Client
{
    public class ControlWrapperCheckedComboBoxEdit : ControlWrapper
    {
        private LabelControl labelControl;
        protected  CheckedComboBoxEdit checkedComboBoxEdit;

        /// <summary>
        /// Typed view of the base ce; it is null until a manager is applied and throws
        /// InvalidCastException if a different manager type was applied.
        /// </summary>
        private ControlManagerCheckedComboBoxEdit controlManager { get { return (ControlManagerCheckedComboBoxEdit)ce; } }


        public ControlWrapperCheckedComboBoxEdit(MainForm mainForm,
            CheckedComboBoxEdit checkedComboBoxEdit,
     
        LabelControl labelControl)
            
            :

        base(mainForm, checkedComboBoxEdit){     
        
        this.checkedComboBoxEdit = checkedComboBoxEdit;
        this.labelControl = labelControl;

        // The handlers are attached once here; setValue and setItems detach and reattach them
        // around writes made in code.
        eventSubscribing();
        }

        override protected Object value
        {
            get
            {
                return PropertyInstance_CheckedComboBoxEditItem.ConvertItemListToValue(PropertyInstance_CheckedComboBoxEdit.GetCheckedItems(checkedComboBoxEdit));
            }

            set
            {
                String itemsAsString;

                if (value != null)
                {
                    // Non-null values must be strings; any other type throws InvalidCastException.
                    itemsAsString = (String)value;
                }

                else
                {
                    itemsAsString = null;
                }

                PropertyInstance_CheckedComboBoxEdit.SetTheControlValue(itemsAsString, checkedComboBoxEdit);
            }
        }



        protected void eventSubscribing()
        {
            checkedComboBoxEdit.EditValueChanging += valueChanging;
            checkedComboBoxEdit.EditValueChanged += valueChanged;
        }

        protected override void eventSubscribingAgain()
        {
            eventSubscribing();
        }

        protected override void eventUnsubscribing()
        {
            // Removing a handler that is not attached does nothing, and each detach here is
            // followed by a reattach, so the handlers are never attached twice.
            checkedComboBoxEdit.EditValueChanged -= valueChanged;
            checkedComboBoxEdit.EditValueChanging -= valueChanging;
        }

        protected override Boolean eventValueProcessing(Object newValue)
        {
            // Every change is passed on, unlike the text editor, which drops values equal to the
            // previous one.
            return true;
        }


        override protected void valueChanging(Object sender, ChangingEventArgs e)
        {
            base.valueChanging(sender, e);

            if (e.Cancel)
            {
                // Shown when BusinessLogic_Before rejected the change in the base call above.
                checkedComboBoxEdit.ErrorText = "Invalid input: change it or leave the field to get back the last correct value.";
            }

            else
            {
                checkedComboBoxEdit.ErrorText = null;
            }
        }  





        protected override void setIsReadOnly(Boolean isReadOnly)
        {
            checkedComboBoxEdit.Properties.ReadOnly  = isReadOnly;
        }

        protected override void setVisible(Boolean isVisible)
        {
            checkedComboBoxEdit.Visible = isVisible;
            labelControl.Visible        = isVisible;
        }

        protected  override Boolean getVisible()
        {
            return checkedComboBoxEdit.Visible;
        }

        protected override void setReadOnly(Boolean isReadOnly)
        {
            // Editors that were read-only at design time stay read-only through this call;
            // setIsReadOnly, used for trade-set state, has no such check.
            if (initialReadOnly)
            {
                return;
            }

            checkedComboBoxEdit.ReadOnly = isReadOnly;
        }

        protected override Boolean getReadOnly()
        {
            return checkedComboBoxEdit.ReadOnly;
        }

        private void setItems(List<PropertyInstance_CheckedComboBoxEditItem> items)
        {
            List<PropertyInstance_CheckedComboBoxEditItem> itemsSorted = PropertyInstance_CheckedComboBoxEdit.SortProvidedItems(items.ToArray());

            eventUnsubscribing();

            // The checked items are read before Clear so their ticks can be restored once the list
            // is rebuilt.
            List<PropertyInstance_CheckedComboBoxEditItem> checkedItems = PropertyInstance_CheckedComboBoxEdit.GetCheckedItems(checkedComboBoxEdit);

            checkedComboBoxEdit.Properties.Items.Clear();
            checkedComboBoxEdit.Properties.Items.AddRange(itemsSorted.ToArray());

            foreach (PropertyInstance_CheckedComboBoxEditItem checkedItem in checkedItems)
            {
                // Old checked items that are missing from the new list give -1 and lose their
                // tick; with A and C checked and a new list of A and B, only A stays checked.
                Int32 checkedItemIndex = checkedComboBoxEdit.Properties.Items.IndexOf(checkedItem);

                if ((checkedItemIndex != -1)  &&  (checkedComboBoxEdit.Properties.Items[checkedItemIndex].CheckState != CheckState.Checked))
                {
                    checkedComboBoxEdit.Properties.Items[checkedItemIndex].CheckState = CheckState.Checked;               
                }
            }
            
            eventSubscribingAgain();
        }

        public void SetItems(ControlManagerCheckedComboBoxEdit controlManager)
        {
            if (this.controlManager != null)
            {
                // Item updates apply only when the manager belongs to the bound trade set.
                if (this.controlManager.TradeSetManager.BrokerSpecificIntradayTradeSetId == controlManager.TradeSetManager.BrokerSpecificIntradayTradeSetId)
                {
                    setItems(controlManager.Items);
                }
            }
        }

        override public void SetValue()
        {
            // The items are loaded first so that the value written next finds its entries in the
            // list.
            setItems(controlManager.Items);

            base.SetValue();
        }

        override public void ResetValue()
        {
            // Emptying the list first means the null value written next has nothing to tick.
            setItems(new List<PropertyInstance_CheckedComboBoxEditItem>());

            base.ResetValue();
        }    
    }
}
