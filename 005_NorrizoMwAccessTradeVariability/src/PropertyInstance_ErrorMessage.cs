/*
 * Shows an error message as read-only red text in a multi-line memo edit, placed next to the
 * property's label. buildControl creates the memo, sets it up inside a BeginInit/EndInit pair,
 * applies the error look, marks the tab as an error tab and hooks Validated. removeControl unhooks
 * Validated, takes the memo off the tab page and disposes it. The value is read and written
 * through the memo's Text. The read-only and reset-error overrides are empty, so the memo stays
 * read-only and red for as long as it exists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyInstance_ErrorMessage : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_String
    {
        public Property_ErrorMessage Property;
        /// <summary>
        /// Null after removeControl until the next buildControl. The value getter and setter,
        /// setErrorState and getControlWithValue all dereference it, so they need a built control.
        /// </summary>
        public DevExpress.XtraEditors.MemoEdit memoEdit;
        private TypedPropertyInstance_String typedPropertyInstance;

        //---------------------------------------------------------------
        protected override Control getControlWithValue()
        {
            // Tells the base class which control holds the value.
            return memoEdit;
        }

        //---------------------------------------------------------------
        public PropertyInstance_ErrorMessage(ExtensionInstance extensionInstance, Property_ErrorMessage property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribingList)
            : base(extensionInstance, property, sharedInfoExtensionSubscribingList)
        {
            this.Property = property;
        }

        //---------------------------------------------------------------
        protected override void buildControl(bool isRestoring)
        {
            base.buildControl(isRestoring);

            //----- Text box
            memoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(memoEdit.Properties)).BeginInit();
            // Runs between BeginInit and EndInit, so the memo's property changes are applied
            // together at EndInit.
            controlNaming_drawing_addingToTabPage(nameof(memoEdit), isRestoring);
            // Aligns the label text to the near edge.
            labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            // Set once here. modifyReadOnlyStateOfTheControl is empty, so later read-only toggles
            // from the base leave the memo read-only.
            memoEdit.Properties.ReadOnly = true;
            // AcceptsTab and AcceptsReturn let Tab and Enter go into the text instead of moving
            // focus.
            memoEdit.Properties.AcceptsTab = true;
            memoEdit.Properties.AcceptsReturn = true;

            //----- Showing the error state
            setErrorState();

            //----- Finalizing the building of the text box
            this.TabPageControlManagerInstance.SetErrorTabAppearance();
            // Subscribed once per build; removeControl unsubscribes the same handler, so repeated
            // rebuilds do not stack handlers.
            memoEdit.Validated += controlValueChanged;
            ((System.ComponentModel.ISupportInitialize)(memoEdit.Properties)).EndInit();
            // Layout is redone only after EndInit, once the new control is fully set up.
            performLayoutOfTabPage();
        }

        //---------------------------------------------------------------
        protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance)
        {
            //----- Removing the TextBox
            base.removeControl(justRemovingTheControlNotThePropertyInstance);

            ((System.ComponentModel.ISupportInitialize)(memoEdit.Properties)).BeginInit();
            // Unhooked before the control is removed and disposed, so no event reaches a disposed
            // memo.
            memoEdit.Validated -= controlValueChanged;
            // The flag is passed on unchanged; the base decides from it whether only the control
            // or the whole instance is going away.
            controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);
            ((System.ComponentModel.ISupportInitialize)(memoEdit.Properties)).EndInit();
            // Lays out the tab page again now that the memo is gone.
            performLayoutOfTabPage();

            //----- Destroying the TextBox
            memoEdit.Dispose();
            // Dropping the reference makes the disposed memo unreachable. The next buildControl
            // creates a new one.
            memoEdit = null;
        }

        //---------------------------------------------------------------
        public override void DeleteRegistering()
        {
            // Nulls the typed definition before the base teardown.
            this.Property = null;
            base.DeleteRegistering();
        }

        //---------------------------------------------------------------
        protected override void modifyReadOnlyStateOfTheControl(bool isReadOnly)
        {
        }

        //---------------------------------------------------------------
        protected override string getTheControlValue()
        {
            // Reads the current text as the property's value.
            return memoEdit.Text;
        }

        //----------------------------------------------------------------------
        protected override void setTheControlValue(string value)
        {
            // The using block closes the edit scope from beginEdit even if setting Text throws.
            using(beginEdit())
            {
                memoEdit.Text = value;
            }
        }

        //----------------------------------------------------------------------
        protected override void setErrorState()
        {
            base.setErrorState();
            // Runs after the base error styling, so the red text colour overrides what the base
            // set.
            memoEdit.ForeColor = Color.Red;
        }

        //----------------------------------------------------------------------
        protected override void resetErrorState()
        {
        }

        //---------------------------------------------------------------
        public void ResizeBoxDueToCurrency()
        {
        }

        //---------------------------------------------------------------
        public TypedPropertyInstance_String TypedPropertyInstance
        {
            // Injected from outside; until it is set, getTypedPropertyInstance_WithValue returns
            // null.
            get { return typedPropertyInstance; }
            set { typedPropertyInstance = value; }
        }

        //---------------------------------------------------------------
        protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue()
        {
            // Returns the string handler as the general value-handler type that the base works
            // with.
            return typedPropertyInstance;
        }

        //---------------------------------------------------------------
    }
}
