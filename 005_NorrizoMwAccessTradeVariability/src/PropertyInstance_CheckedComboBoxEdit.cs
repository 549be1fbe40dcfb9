/*
 * Shows a drop-down list of entries that can each be checked, and keeps the checked set in step
 * with a string value of the form "[Token] Code, [Token] Code". SetItemList merges a new set of
 * entries into the cached itemList and, while the control is displayed, into the editor.
 * buildControl refills the editor from that cache when the control is rebuilt. The value is read
 * through GetCheckedItems and ConvertItemListToValue, and written through SetTheControlValue,
 * which toggles only the entries whose checked state has to change. The
 * intempestiveEventPreventing flag is raised around programmatic edits so that the editor's change
 * events do not reach the base change handling.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// itemList lives in this instance, not in the editor, so the entries survive a removeControl
    /// and buildControl cycle that disposes and recreates the editor.
    /// </summary>
    public class PropertyInstance_CheckedComboBoxEdit : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_CheckedItemList
    {
        /// <summary>
        /// Typed reference to the property definition, cleared in DeleteRegistering.
        /// </summary>
        public Property_CheckedComboBoxEdit Property;            //Implementation of IPropertyInstance_WithValue_CheckedItemList interface

        /// <summary>
        /// Exposes the typed field through the interface type.
        /// </summary>
        IProperty_WithValue_CheckedItemList IPropertyInstance_WithValue_CheckedItemList.Property { get { return Property; } }

        /// <summary>
        /// While true, both editor event wrappers drop the events they receive; the flag is set
        /// only around programmatic item additions and value writes.
        /// </summary>
        private bool intempestiveEventPreventing;

        #region Control

        // DevExpress.XtraEditors.CheckedComboBoxEdit
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit;

        /// <summary>
        /// Returns null before buildControl has run and after removeControl.
        /// </summary>
        protected override System.Windows.Forms.Control getControlWithValue()
        {
            return checkedComboBoxEdit;
        }

        /// <summary>
        /// Entries known to this instance, in the order they were added; used to refill a rebuilt
        /// editor and to find the entries that a later SetItemList call drops.
        /// </summary>
        private List<PropertyInstance_CheckedComboBoxEditItem> itemList = new List<PropertyInstance_CheckedComboBoxEditItem>();
        /// <summary>
        /// Merges by item equality (Token and Code): entries in both lists stay, new ones are
        /// appended, missing ones are removed. Example: current {[U] a, [G] x}, new {[U] b, [G] x}
        /// gives [U] b appended, [G] x kept and [U] a removed. Entries are appended at the end, so
        /// the sort order only governs the additions among themselves.
        /// </summary>
        public void SetItemList(PropertyInstance_CheckedComboBoxEditItem[] newItems)
        {
            List<PropertyInstance_CheckedComboBoxEditItem> itemsToSort = SortProvidedItems(newItems);

            // Starts as a copy of all current entries; every entry found again is struck off, and
            // what remains is deleted below.
            List<PropertyInstance_CheckedComboBoxEditItem> itemListToBeDeleted = new List<PropertyInstance_CheckedComboBoxEditItem>(itemList);
            foreach (PropertyInstance_CheckedComboBoxEditItem anyItemToSort in itemsToSort)
            {
                // Contains relies on the overridden Equals, so a fresh instance with the same
                // Token and Code counts as already loaded.
                if (itemList.Contains(anyItemToSort))
                {
                    //The item is already loaded
                    itemListToBeDeleted.Remove(anyItemToSort);
                }
                else
                {
                    //Add new items
                    itemList.Add(anyItemToSort);
                    if (IsControlDisplayed)
                    {
                        // Suppresses the change events that the editor may raise while an item is
                        // added.
                        intempestiveEventPreventing = true;
                        checkedComboBoxEdit.Properties.Items.Add(anyItemToSort);
                        intempestiveEventPreventing = false;
                    }
                }
            }
            //Delete items which are not used anymore
            foreach (PropertyInstance_CheckedComboBoxEditItem itemToBeDeleted in itemListToBeDeleted)
            {

                // The editor is touched only while it is displayed; otherwise only the cache
                // changes, and buildControl refills the editor from it later.
                if (IsControlDisplayed)
                {
                    int itemIndex = checkedComboBoxEdit.Properties.Items.IndexOf(itemToBeDeleted);
                    // A checked entry is first unchecked and only then removed. Unlike the
                    // addition above, this runs without intempestiveEventPreventing set.
                    if (checkedComboBoxEdit.Properties.Items[itemIndex].CheckState == CheckState.Checked)
                    {
                        checkedComboBoxEdit.Properties.Items[itemIndex].InvertCheckState();
                    }
                    checkedComboBoxEdit.Properties.Items.RemoveAt(itemIndex);
                }
                // The cache is updated whether or not the control is displayed.
                itemList.Remove(itemToBeDeleted);
            }
        }

        /// <summary>
        /// Returns users ("U") first, then groups ("G"), each ordered by Code with the default
        /// string comparer. Example: [G] b, [U] z, [U] a gives [U] a, [U] z, [G] b. Any other token
        /// throws. A Code repeated under the same token makes SortedDictionary.Add throw.
        /// </summary>
        public static List<PropertyInstance_CheckedComboBoxEditItem> SortProvidedItems(PropertyInstance_CheckedComboBoxEditItem[] newItems)
        {
            SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem> usersToSort =
                new SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem>();
            SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem> groupsToSort =
                new SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem>();

            foreach (PropertyInstance_CheckedComboBoxEditItem anyItemToSort in newItems)
            {
                string anyToken = anyItemToSort.Token;
                switch (anyToken)
                {
                    // The key is the Code alone, but users and groups use separate dictionaries,
                    // so [U] a and [G] a can both appear.
                    case "U": usersToSort.Add(anyItemToSort.Code, anyItemToSort); break;
                    case "G": groupsToSort.Add(anyItemToSort.Code, anyItemToSort); break;
                    default: throw new Exception("Neither an User nor a Group.");
                }
            }

            // Users are concatenated ahead of groups.
            List<PropertyInstance_CheckedComboBoxEditItem> itemsSorted = new List<PropertyInstance_CheckedComboBoxEditItem>();
            foreach (PropertyInstance_CheckedComboBoxEditItem anyUserItem in usersToSort.Values)
            {
                itemsSorted.Add(anyUserItem);
            }
            foreach (PropertyInstance_CheckedComboBoxEditItem anyGroupItem in groupsToSort.Values)
            {
                itemsSorted.Add(anyGroupItem);
            }
            return itemsSorted;
        }

        /// <summary>
        /// Reads the checked entries from the live editor, so the control must be built.
        /// </summary>
        public List<PropertyInstance_CheckedComboBoxEditItem> GetCheckedItems()
        {
            return GetCheckedItems(checkedComboBoxEdit);
        }

        #endregion
        #region Dynamic functions

        /// <summary>
        /// Only stores the typed property; the editor is created later, in buildControl.
        /// </summary>
        public PropertyInstance_CheckedComboBoxEdit(ExtensionInstance extensionInstance, Property_CheckedComboBoxEdit property,
                                                    List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
            : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            Property = property;
        }

        /// <summary>
        /// The typed reference is cleared before the base cleanup runs.
        /// </summary>
        public override void DeleteRegistering()
        {
            Property = null;
            base.DeleteRegistering();
        }

        #endregion

        /// <summary>
        /// Creates and configures the editor between BeginInit and EndInit, adds it to the tab
        /// page, refills its items on restore and attaches the change handlers last.
        /// </summary>
        protected override void buildControl(bool isRestoring)
        {
            base.buildControl(isRestoring);

            checkedComboBoxEdit = new CheckedComboBoxEdit();
            ((ISupportInitialize)checkedComboBoxEdit.Properties).BeginInit();
            // Base helper that names, draws and adds the new editor to the tab page; it needs the
            // instance created just above.
            controlNaming_drawing_addingToTabPage("checkedComboBoxEdit", isRestoring);
            checkedComboBoxEdit.ToolTipController = TabPageControlManagerInstance.GetToolTipController();
            // 
            // checkedComboBoxEdit
            // 
            checkedComboBoxEdit.Properties.AllowNullInput = DefaultBoolean.True;
            // The text box is hidden, so the value changes only through the checkboxes in the
            // popup.
            checkedComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            checkedComboBoxEdit.Properties.DropDownRows = 8;
            checkedComboBoxEdit.Properties.PopupFormMinSize = new Size(160, 120);
            checkedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

            // The new editor starts empty, so on restore the cached entries are reloaded. This
            // happens before the handlers are attached, so these additions reach none of them.
            if (isRestoring)
            {
                //CheckedComboBoxEdit may be restored without restoring the items
                checkedComboBoxEdit.Properties.Items.AddRange(itemList.ToArray());
            }

            // The wrappers apply the intempestiveEventPreventing filter before forwarding to the
            // base handlers.
            checkedComboBoxEdit.EditValueChanged += new System.EventHandler(thisControlValueChanged);
            checkedComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(thisControlValueChanging);
            ((ISupportInitialize)checkedComboBoxEdit.Properties).EndInit();

            // Relayout after the editor has been added to the tab page.
            performLayoutOfTabPage();
        }

        /// <summary>
        /// Forwards to the base controlValueChanged unless a programmatic edit is in progress.
        /// </summary>
        protected void thisControlValueChanged(object sender, EventArgs e)
        {
            if (!intempestiveEventPreventing)
            {
                controlValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Forwards to controlValueChanging below unless a programmatic edit is in progress.
        /// </summary>
        protected void thisControlValueChanging(object sender, ChangingEventArgs e)
        {
            if (!intempestiveEventPreventing)
            {
                controlValueChanging(sender, e);
            }
        }

        /// <summary>
        /// Removes the editor from the tab page inside a BeginInit/EndInit pair, relays out, then
        /// disposes and nulls the editor. itemList is left intact, so a later buildControl with
        /// isRestoring can refill it.
        /// </summary>
        protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance)
        {
            base.removeControl(justRemovingTheControlNotThePropertyInstance);

            ((ISupportInitialize)(checkedComboBoxEdit.Properties)).BeginInit();
            checkedComboBoxEdit.EditValueChanging -= controlValueChanging;
            checkedComboBoxEdit.EditValueChanged -= controlValueChanged;
            controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);
            ((ISupportInitialize)checkedComboBoxEdit.Properties).EndInit();

            performLayoutOfTabPage();

            checkedComboBoxEdit.Dispose();
            checkedComboBoxEdit = null;
        }

        /// <summary>
        /// May be called while no editor exists, in which case there is nothing to update.
        /// </summary>
        protected override void modifyReadOnlyStateOfTheControl(bool isReadOnly)
        {
            if (checkedComboBoxEdit == null)
            {
                return;
            }
            checkedComboBoxEdit.Properties.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// No checked entries yields null rather than an empty string.
        /// </summary>
        protected override string getTheControlValue()
        {
            List<PropertyInstance_CheckedComboBoxEditItem> checkedItemList = this.GetCheckedItems();
            if (checkedItemList.Count == 0)
            {
                return  null;
            }
            else
            {
                return PropertyInstance_CheckedComboBoxEditItem.ConvertItemListToValue(checkedItemList);
            }
        }

        /// <summary>
        /// Suppresses the per-toggle events raised by SetTheControlValue, then raises a single
        /// controlValueChanged itself, and only if some entry actually toggled and value changing
        /// is activated. The write happens inside the scope returned by beginEdit.
        /// </summary>
        protected override void setTheControlValue(string checkedItemListString)
        {
            using (beginEdit())
            {
                intempestiveEventPreventing = true;
                bool valueChanged = SetTheControlValue(checkedItemListString, checkedComboBoxEdit);
                intempestiveEventPreventing = false;
                if (IsValueChangingActivated & valueChanged)
                {
                    controlValueChanged(null, null);
                }
            }
        }

        /// <summary>
        /// The == test compares the old and new values as object references. If they differ,
        /// TypedPropertyInstance.BeforeChanging decides first, and returning true cancels the
        /// change. Otherwise the shared PropertyInstance_WithValue.ControlValueChanging decides,
        /// and its result is copied into e.Cancel.
        /// </summary>
        protected void controlValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.OldValue == e.NewValue)
            {
                return;
            }
            if (IsValueChangingActivated)
            {
                bool cancelValueChanging = this.TypedPropertyInstance.BeforeChanging(e.OldValue, e.NewValue);
                if (cancelValueChanging)
                {
                    e.Cancel = cancelValueChanging;
                    return;
                }
                PropertyInstance_WithValue.ControlValueChanging(this, e.NewValue, out cancelValueChanging);
                e.Cancel = cancelValueChanging;
            }
        }

        #region Customized Error state

        /// <summary>
        /// Error state shows the editor text in red.
        /// </summary>
        protected override void setErrorState()
        {
            base.setErrorState();
            checkedComboBoxEdit.ForeColor = Color.Red;
        }

        /// <summary>
        /// Restores black text when the error state is cleared.
        /// </summary>
        protected override void resetErrorState()
        {
            base.resetErrorState();
            checkedComboBoxEdit.ForeColor = Color.Black;
        }

        #endregion

        #region Typed property instance

        /// <summary>
        /// Null until assigned from outside; controlValueChanging dereferences it whenever value
        /// changing is activated.
        /// </summary>
        private TypedPropertyInstance_CheckedItemList typedPropertyInstance;
        public TypedPropertyInstance_CheckedItemList TypedPropertyInstance
        {
            get { return typedPropertyInstance; }
            set { typedPropertyInstance = value; }
        }

        /// <summary>
        /// Gives the base class the typed instance under its base type.
        /// </summary>
        protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue()
        {
            return typedPropertyInstance;
        }

        #endregion

        /// <summary>
        /// Collects the values of the checked entries and casts each one to the item type; a value
        /// of any other type makes Cast throw.
        /// </summary>
        public static List<PropertyInstance_CheckedComboBoxEditItem> GetCheckedItems(CheckedComboBoxEdit anyCheckedComboBoxEdit)
        {
            List<PropertyInstance_CheckedComboBoxEditItem> items = anyCheckedComboBoxEdit.Properties.Items.GetCheckedValues().
                                                                Cast<PropertyInstance_CheckedComboBoxEditItem>().ToList();
            return items;
        }

        /// <summary>
        /// Diffs the currently checked entries against those parsed from the string and inverts
        /// only the entries that must change; returns true if any toggle happened. Example: checked
        /// {[U] a, [G] x}, string "[G] x, [U] b" gives [U] b added if missing and checked, [G] x
        /// untouched, [U] a unchecked, and a result of true. A null string unchecks everything.
        /// </summary>
        public static bool SetTheControlValue(string checkedItemListString, CheckedComboBoxEdit anyCheckedComboBoxEdit)
        {
            bool valueChanged = false;
            List<PropertyInstance_CheckedComboBoxEditItem> oldChecked = GetCheckedItems(anyCheckedComboBoxEdit);

            if (checkedItemListString != null)
            {
                List<PropertyInstance_CheckedComboBoxEditItem> checkedItems = PropertyInstance_CheckedComboBoxEditItem.ConvertValueToItemList(checkedItemListString);

                // Despite its name, this collects the parsed entries that are not checked yet,
                // which are the ones to check.
                List<PropertyInstance_CheckedComboBoxEditItem> oldItems = new List<PropertyInstance_CheckedComboBoxEditItem>();
                foreach (PropertyInstance_CheckedComboBoxEditItem anyCheckItem in checkedItems)
                {
                    // Compares with each CheckedListBoxItem's Value; an unknown entry is added to
                    // the editor's items (not to itemList) so it can be checked.
                    if (!anyCheckedComboBoxEdit.Properties.Items.Cast<CheckedListBoxItem>().Select(c => c.Value).Contains(anyCheckItem))
                    {
                        anyCheckedComboBoxEdit.Properties.Items.Add(anyCheckItem);
                    }
                    // Entries that are already checked are struck from oldChecked, so what remains
                    // afterwards is exactly the set to uncheck.
                    if (oldChecked.Contains(anyCheckItem))
                    {
                        oldChecked.Remove(anyCheckItem);
                    }
                    else
                    {
                        oldItems.Add(anyCheckItem);
                    }
                }
                foreach (PropertyInstance_CheckedComboBoxEditItem anyCheckItem in oldItems)
                {
                    int index = anyCheckedComboBoxEdit.Properties.Items.IndexOf(anyCheckItem);
                    // These entries are unchecked at this point, so the inversion checks them.
                    anyCheckedComboBoxEdit.Properties.Items[index].InvertCheckState();
                    valueChanged =  true;
                }
            }
            //Uncheck for all oldChecked
            foreach (PropertyInstance_CheckedComboBoxEditItem anyCheckItem in oldChecked)
            {
                // These entries were checked but are absent from the string; the inversion
                // unchecks them.
                int index = anyCheckedComboBoxEdit.Properties.Items.IndexOf(anyCheckItem);
                anyCheckedComboBoxEdit.Properties.Items[index].InvertCheckState();
                valueChanged = true;
            }
            return valueChanged;
        }
    }

    /// <summary>
    /// Value object identified by Token and Code. Equals and GetHashCode both derive from those two
    /// strings, so List.Contains, Remove and IndexOf match any instance with the same pair.
    /// </summary>
    public class PropertyInstance_CheckedComboBoxEditItem
    {
        public readonly string Token;
        public readonly string Code;

        /// <summary>
        /// Writing joins entries with ", "; parsing splits on the comma and trims the spaces.
        /// </summary>
        public const char ItemSeparator = ',';

        /// <summary>
        /// The fields are assigned and then checked, so a null token or code throws.
        /// </summary>
        public PropertyInstance_CheckedComboBoxEditItem(string token, string value)
        {
            Token = token;
            Code = value;
            if (Token == null || Code == null)
            {
                throw new Exception("The " + nameof(PropertyInstance_CheckedComboBoxEditItem) + " instance has 'null' properties.");
            }
        }

        /// <summary>
        /// Constructor parsing a "[Token] Code" string.
        /// </summary>
        /// <param name="_token__value"></param>
        public PropertyInstance_CheckedComboBoxEditItem(string _token__value)
        {
            if (_token__value == null)
            {
                throw new Exception("The " + nameof(PropertyInstance_CheckedComboBoxEditItem) + " instance has 'null' properties.");
            }
            // Example: "[U] abc" becomes "U] abc" after TrimStart and is then split into "U" and
            // "abc". The split count of 2 keeps any later "] " inside Code. Text without "] "
            // yields a single element, and reading t__c[1] then throws IndexOutOfRangeException.
            string[] t__c = _token__value.TrimStart('[').Split(new string[] { "] " }, 2, System.StringSplitOptions.RemoveEmptyEntries);
            Token = t__c[0];
            Code = t__c[1];
        }

        public override string ToString()
        {
            if (Token != null && Code != null)
            {
                // Produces the same "[Token] Code" shape that the parsing constructor reads.
                return "[" + Token + "] " + Code;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Token and Code are compared with string ==, which is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PropertyInstance_CheckedComboBoxEditItem))
            {
                return false;
            }

            PropertyInstance_CheckedComboBoxEditItem item = (PropertyInstance_CheckedComboBoxEditItem)obj;
            if (item.Token == this.Token && item.Code == this.Code)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the concatenation, so ("U", "12") and ("U1", "2") hash alike; Equals still
            // tells them apart.
            return (Token + Code).GetHashCode();
        }

        /// <summary>
        /// Converts a stored value made of "[Token] Code" entries (i.e. "[U]" or "[G]" tokens) into an item list.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<PropertyInstance_CheckedComboBoxEditItem> ConvertValueToItemList(string value)
        {
            // A null value gives an empty list.
            List<PropertyInstance_CheckedComboBoxEditItem> items = new List<PropertyInstance_CheckedComboBoxEditItem>();
            if (value == null)
            {
                return items;
            }
            // Empty pieces such as those from ",," are skipped, and each piece is trimmed of
            // spaces. Example: "[U] a, [G] b" gives the items [U] a and [G] b. A comma inside a
            // Code would split that entry.
            foreach (string anyItemString in value.Split(new char[] { ItemSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                PropertyInstance_CheckedComboBoxEditItem item = new PropertyInstance_CheckedComboBoxEditItem
                                            (anyItemString.Trim(' '));

                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Inverse of ConvertValueToItemList. Example: [U] a, [G] b gives "[U] a, [G] b"; an empty
        /// list gives null.
        /// </summary>
        public static string ConvertItemListToValue(List<PropertyInstance_CheckedComboBoxEditItem> itemList)
        {
            if (itemList.Count == 0)
            {
                return null;
            }
            string value = "";
            foreach (PropertyInstance_CheckedComboBoxEditItem anyCheckedEditItem in itemList)
            {
                // A still-empty value marks the first entry, which gets no separator in front of
                // it.
                if (value != "")
                {
                    //The first item doesn't need the separator
                    value += ItemSeparator + " ";
                }
                string entryOfCheckedEditItem = anyCheckedEditItem.ToString();
                value += entryOfCheckedEditItem;
            }
            return value;
        }
    }
}
