/*
 * Abstract combo-box editor whose choices live in itemList, a dictionary from a hidden key (the
 * stored value) to its displayed text. The combo's items are filled from itemList.Values, so a
 * selected index is mapped back to a key by its position in itemList. Subclasses supply the
 * choices through InitializeItemList and setItemList. When a stored value is not among the
 * choices, setTheControlValue adds it as an extra item and sets ErrorMessage. A later valid value
 * or a new choice list removes that item and the error. Every programmatic write detaches
 * controlValueChanged first, and user changes pass a typed-instance veto followed by a
 * shared-helper veto.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class PropertyInstance_ComboBox : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_ItemList
    {
        public Property_ComboBox Property;
        #region Constructors and Finalizers
        public PropertyInstance_ComboBox(ExtensionInstance extensionInstance, Property_ComboBox property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
            // The managedModePropertySelectedExtensions field initializer runs before this
            // constructor body, so the dictionary already exists when the helper fills it.
            PropertyInstance_WithValue_ItemList.BuildManagedPropertySelectedModeExtensions(this);
        }

        #endregion

        #region Public Methods and Operators

        public override void DeleteRegistering()
        {
            // With itemList null, GetItemList returns an empty array, and the protected
            // setItemList creates a new dictionary.
            this.itemList = null;

            this.Property = null;

            base.DeleteRegistering();
        }

        #endregion

        #region Methods

        protected override void buildControl(Boolean isRestoring)
        {
            base.buildControl(isRestoring);

            this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit.Properties.BeginInit();

            controlNaming_drawing_addingToTabPage(
                "comboBoxEdit",
                isRestoring
                );

            //
            //comboBoxEdit
            //
            this.comboBoxEdit.ToolTipController = TabPageControlManagerInstance.GetToolTipController();
            // The user can only pick an item: typing is disabled and the selection cannot be
            // cleared to null.
            this.comboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit.Properties.DropDownRows = 8;
            this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

            // When restoring, the items are refilled from the existing itemList. On a first build
            // the combo starts with no items.
            if (isRestoring)
            {
                this.comboBoxEdit.Properties.Items.AddRange(this.itemList.Values);
            }

            // An error raised before the control existed is carried onto the new control as red
            // text and a tooltip.
            if (this.ErrorMessage != null)
            {
                this.comboBoxEdit.ForeColor = System.Drawing.Color.Red;
                this.comboBoxEdit.ToolTip = ErrorMessage;
            }

            this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.controlValueChanged);
            this.comboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(controlValueChanging);

            this.comboBoxEdit.Properties.EndInit();

            performLayoutOfTabPage();
        }

        
        /// <summary>
        /// Unlike the check box, there is no null check here, so this must only follow a
        /// buildControl.
        /// </summary>
        protected override void removeControl(Boolean justRemovingTheControlNotThePropertyInstance)
        {

            base.removeControl(justRemovingTheControlNotThePropertyInstance);

            this.comboBoxEdit.Properties.BeginInit();

            this.comboBoxEdit.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(controlValueChanging);
            this.comboBoxEdit.EditValueChanged -= new System.EventHandler(this.controlValueChanged);

            controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);




            this.comboBoxEdit.Properties.EndInit();

            performLayoutOfTabPage();

            this.comboBoxEdit.Dispose();
            this.comboBoxEdit = null;
        }


        protected override void modifyReadOnlyStateOfTheControl(Boolean isReadOnly)
        {
            if (this.comboBoxEdit == null)
            {
                return;
            }

            this.comboBoxEdit.Properties.ReadOnly = isReadOnly;
        }


        protected override String getTheControlValue()
        {
            if (this.comboBoxEdit == null)
            {
                return null;
            }

            // SelectedIndex -1 means nothing is selected. Otherwise the index is read as a
            // position in itemList. For example, with itemList {"A"→"Alpha","B"→"Beta"}, choosing
            // "Beta" gives index 1 and returns key "B".
            var selectedIndex = this.comboBoxEdit.SelectedIndex;

            if (selectedIndex != -1)
            {
                return this.itemList.ElementAt(selectedIndex).Key ;
            }

            return null;
        }



        protected override void setTheControlValue(string selectedHiddenItem)
        {
            using (this.beginEdit())
            {
                // While an error is shown, the currently selected key is taken to be the extra
                // item added for an invalid value, and it is removed in the branches below.
                String valueOfSelectedItemToBeRemoved = null;

                if ((this.ErrorMessage != null) && (comboBoxEdit.SelectedIndex != -1))
                {
                    valueOfSelectedItemToBeRemoved = this.itemList.ElementAt(comboBoxEdit.SelectedIndex).Key;
                }

                this.comboBoxEdit.EditValueChanged -= new System.EventHandler(this.controlValueChanged);

                // A null value either drops the extra invalid item and clears the error, or simply
                // clears the selection.
                if (selectedHiddenItem == null)
                {
                    if (valueOfSelectedItemToBeRemoved != null)
                    {

                        this.itemList.Remove(valueOfSelectedItemToBeRemoved);
                        // The combo items are rebuilt without the removed item, and nothing is
                        // selected.
                        setItemList(null);
                        ErrorMessage = null;
                    }
                    else
                    {
                        comboBoxEdit.SelectedIndex = -1;
                    }
                }
                else
                {
                    // An unknown key is added with itself as its displayed text, then selected,
                    // and an error is set. For example, with choices {"A","B"} and value "C",
                    // itemList gains "C"→"C" and the combo shows "C" in red.
                    if (this.itemList.ContainsKey(selectedHiddenItem) == false)
                    {
                        if (valueOfSelectedItemToBeRemoved != null)
                        {
                            this.itemList.Remove(valueOfSelectedItemToBeRemoved);
                        }

                        itemList.Add(selectedHiddenItem, selectedHiddenItem);
                        setItemList(selectedHiddenItem);
                        ErrorMessage = "The selected value (" + selectedHiddenItem + ") is not a possible value considering the list of the possible choices.";
                    }
                    else
                    {
                        // For a known key, any extra invalid item is removed and the list rebuilt
                        // with this key selected; otherwise the key is simply selected by its
                        // displayed text.
                        var selectedDisplayedItem = this.itemList[selectedHiddenItem];

                        if (valueOfSelectedItemToBeRemoved != null)
                        {
                            this.itemList.Remove(valueOfSelectedItemToBeRemoved);
                            setItemList(selectedDisplayedItem);
                            this.ErrorMessage = null;
                        }
                        else
                        {
                            comboBoxEdit.SelectedItem = selectedDisplayedItem;
                        }
                    }
                }


                this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.controlValueChanged);

                // The editor is locked when a value is set and only one choice exists. This path
                // has no else branch, so it never unlocks the editor.
                if (itemList.Count == 1 && Value != null)
                {
                    comboBoxEdit.Properties.ReadOnly = true;
                }
            }


        }

        /// <summary>
        /// Rebuilds the combo items from itemList and selects by displayed text unless null is
        /// passed. Each caller in this class calls it while controlValueChanged is detached.
        /// </summary>
        private void setItemList(string selectedDisplayedItem)
        {
            this.comboBoxEdit.Properties.Items.Clear();


            this.comboBoxEdit.Properties.Items.AddRange(this.itemList.Values);

            if (selectedDisplayedItem != null)
            {
                comboBoxEdit.SelectedItem = selectedDisplayedItem;
            }
        }

        protected void controlValueChanging(object sender, ChangingEventArgs e)
        {
            // Same two-step veto as the other editors: return early on an identical reference or
            // when checks are off, then ask the typed instance, then the shared helper.
            if (e.OldValue == e.NewValue)
            {
                return;
            }

            if (!IsValueChangingActivated)
            {
                return;
            }

            var IsForbidden
                = TypedPropertyInstance.BeforeChanging(e.OldValue, e.NewValue);

            if (IsForbidden)
            {
                e.Cancel = IsForbidden;
                return;
            }

            PropertyInstance_WithValue.ControlValueChanging(this,
                e.NewValue,
                out IsForbidden);

            e.Cancel = IsForbidden;



        }

        protected override void setErrorState()
        {
            base.setErrorState();

            // The error state can change while no control exists, so the colours are applied only
            // when the combo is built.
            if (this.comboBoxEdit != null)
            {
                this.comboBoxEdit.ForeColor = System.Drawing.Color.Red;
                this.comboBoxEdit.ToolTip = ErrorMessage;
            }

        }

        protected override void resetErrorState()
        {
            base.resetErrorState();

            if (this.comboBoxEdit != null)
            {
                this.comboBoxEdit.ForeColor = System.Drawing.Color.Black;
                this.comboBoxEdit.ToolTip = "";
            }

        }


        /// <summary>
        /// The key is the hidden value that gets stored, and the value is the text shown in the
        /// combo.
        /// </summary>
        protected Dictionary<string, string> itemList = new Dictionary<string, string>();
        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;
        Dictionary<string, IPropertySelectedModeExtension> managedModePropertySelectedExtensions = new Dictionary<string, IPropertySelectedModeExtension>();

        /// <summary>
        /// Subclasses fill the choices here, usually through the protected setItemList.
        /// </summary>
        public abstract void InitializeItemList();
        protected void setItemList(string[] hiddenItems, string[] displayedItems)
        {
            // The hidden and displayed arrays are paired by position, so their lengths must match.
            if (hiddenItems.Length != displayedItems.Length)
            {
                throw new Exception("'Hidden Items' and 'Displayed Items' have different lengths.");
            }

            string selectedItemAsHidden;


            // The current selection is found as a hidden key: from the combo if it is built,
            // otherwise from Value. If itemList was nulled, it is recreated and nothing counts as
            // selected.
            if (this.itemList != null)
            {
                if (comboBoxEdit != null)
                {

                    if (this.comboBoxEdit.SelectedIndex != -1)
                    {
                        selectedItemAsHidden =
                            this.itemList.ElementAt(this.comboBoxEdit.SelectedIndex).Key;
                    }
                    else
                    {
                        selectedItemAsHidden = null;
                    }
                }
                else
                {
                    selectedItemAsHidden = Value;
                }
            }
            else
            {
                itemList = new Dictionary<string, string>();

                selectedItemAsHidden = null;
            }

            // An error is cleared only if the previous selection appears among the new hidden
            // items. For example, after an error for "C", a new list containing "C" clears it;
            // otherwise the error stays.
            if (ErrorMessage != null)
            {

                bool selectedTheRightValue = false;

                for (int i = 0; i < hiddenItems.Length; i++)
                {
                    if (hiddenItems[i] == selectedItemAsHidden)
                    {
                        selectedTheRightValue = true;
                        break;
                    }
                }

                if (selectedTheRightValue)
                {
                    ErrorMessage = null;
                }
                else
                {
                    //Keep it
                }

            }

            // Sorting by displayed text happens only when the combo exists. A SortedDictionary
            // keyed by displayed text keeps only the last hidden item for a duplicated text. For
            // example, hidden {"2","1"} with displayed {"Beta","Alpha"} becomes
            // "1"→"Alpha","2"→"Beta".
            if (this.comboBoxEdit != null && this.Property.AreTheDisplayedItemsSorted)
            {
                SortedDictionary<string, string> newItemList = new SortedDictionary<string, string>();

                for (int i = 0; i < hiddenItems.Length; i++)
                {
                    var hiddenItem = hiddenItems[i];
                    var displayedItem = displayedItems[i];

                    newItemList[displayedItem] = hiddenItem;
                }

                this.itemList.Clear();

                foreach (KeyValuePair<string, string> Item in newItemList)
                {
                    var hiddenItem = Item.Value;
                    var displayedItem = Item.Key;

                    this.itemList[hiddenItem] = displayedItem;
                }
            }
            else
            {
                // Unsorted path: items keep their input order, and a repeated hidden key keeps the
                // last displayed text.
                itemList.Clear();

                for (int i = 0; i < hiddenItems.Length; i++)
                {
                    var hiddenItem = hiddenItems[i];
                    var displayedItem = displayedItems[i];

                    itemList[hiddenItem] = displayedItem;
                }
            }

            if (this.comboBoxEdit != null)
            {
                // The handler is detached so that refilling the items does not raise
                // controlValueChanged.
                this.comboBoxEdit.EditValueChanged -= new System.EventHandler(this.controlValueChanged);


                string selectedDisplayedItem = null;

                comboBoxEdit.Properties.Items.Clear();


                comboBoxEdit.Properties.Items.AddRange(this.itemList.Values);

                if (selectedItemAsHidden != null && this.itemList.ContainsKey(selectedItemAsHidden))
                {
                    selectedDisplayedItem = this.itemList[selectedItemAsHidden];
                }


                // If the previous selection survives, it is reselected silently, before the
                // handler is reattached.
                if (selectedDisplayedItem != null)
                {
                    comboBoxEdit.SelectedItem = selectedDisplayedItem;

                    this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.controlValueChanged);
                }
                else
                {
                    // Here the handler is reattached before the selection changes, so the change
                    // below does raise controlValueChanged.
                    this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.controlValueChanged);


                    // With exactly one choice, if the editor holds a different item, that single
                    // choice is selected; in every other case the selection is cleared.
                    if (comboBoxEdit.SelectedItem != null && this.itemList.Count == 1
                        && (string)comboBoxEdit.SelectedItem != this.itemList.First().Value)
                    {
                        comboBoxEdit.SelectedItem = this.itemList.First().Value;
                    }
                    else
                    {
                        comboBoxEdit.SelectedItem = null;
                    }
                }

                // The editor is locked when there is one choice and a value; otherwise its
                // read-only state comes from PropertyReadOnlyManager.
                if (this.itemList.Count == 1 && Value != null)
                {
                    comboBoxEdit.Properties.ReadOnly = true;
                }
                else
                {
                    comboBoxEdit.Properties.ReadOnly = PropertyReadOnlyManager.IsReadOnly;
                }
            }
            else
            {
                // Without a control, a stored Value that is missing from the new choices is reset
                // to null.
                if (selectedItemAsHidden != null)
                {
                    if (!this.itemList.ContainsKey(selectedItemAsHidden))
                    {
                        Value = null;
                    }
                }
            }
        }


        protected abstract TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList();

        public Dictionary<string, IPropertySelectedModeExtension> ManagedPropertySelectedModeExtensions
        {
            get { return this.managedModePropertySelectedExtensions; }
            set { this.managedModePropertySelectedExtensions = value; }
        }

        public TypedPropertyInstance_ItemList TypedPropertyInstance
        {
            get { return this.getTypedPropertyInstance_ItemList(); }
        }
        protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() { return this.getTypedPropertyInstance_ItemList(); }

        IProperty_WithValue_ItemList IPropertyInstance_WithValue_ItemList.Property
        {
            get
            {
                return Property;
            }
        }

        protected override System.Windows.Forms.Control getControlWithValue()
        {
            return comboBoxEdit;
        }

        /// <summary>
        /// Returns the hidden keys in itemList order, or an empty array after DeleteRegistering.
        /// </summary>
        public string[] GetItemList()
        {
            if (itemList == null)
            {
                return new string[0];
            }

            return this.itemList.Keys.ToArray();
        }
    }



    /// <summary>
    /// A combo box whose hidden and displayed texts are the same strings.
    /// </summary>
    public abstract class PropertyInstance_ComboBox_WithoutDisplayedItems : PropertyInstance_ComboBox
    {
        public Property_ComboBox_WithoutDisplayedItems Property;

        public void SetItemList(string[] items)
        {
            // Each item serves as both key and text, so {"X","Y"} becomes itemList
            // "X"→"X","Y"→"Y".
            setItemList(items, items);
        }

        public PropertyInstance_ComboBox_WithoutDisplayedItems(ExtensionInstance extensionInstance, Property_ComboBox_WithoutDisplayedItems property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public override void DeleteRegistering()
        {
            this.Property = null;

            base.DeleteRegistering();
        }
    }
}
