/*
 * Keeps a property's value in three forms and moves changes between them: the string held on the
 * property instance, the text shown in the GUI, and the value stored in the trade XML. SetValue
 * stores a new string and then calls ControlValueChanged. Outside trade loading,
 * ControlValueChanged writes the value into the XML, may move the trade state, refreshes the trade
 * summary row, adds or removes optional supplement extension instances, raises the typed change
 * event and pushes the value to the TradeSetUpdater. DisplayXmlInGui works the other way: it reads
 * the XML, converts it to GUI form and calls SetValue marked as coming from the XML. The document
 * type instance's IsTheTradeLoadingOrUnloading flag decides which of these steps run. The typed
 * helper classes parse and format booleans, integers, decimals, dates and times, using the
 * invariant culture for XML text and the current culture for GUI text.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Takes property instances through their interfaces and casts them to PropertyInstance to
    /// reach the extension instance, the XML adapter and the data-row updater; a caller whose
    /// object is not a PropertyInstance gets an InvalidCastException.
    /// </summary>
    public static class  PropertyInstance_WithValue
    {
        /// <summary>
        /// Shared log indentation prefix holding one tab per nesting level. It is static, so every
        /// caller shares it, and each increase must be paired with a decrease to get back to the
        /// starting level.
        /// </summary>
        public static string TabsBeforeLog = "";
        static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Adds one nesting level by appending a single tab.
        /// </summary>
        public static void IncreaseTabsIndentForLog()
        {
            TabsBeforeLog = TabsBeforeLog + "\t";
        }
        public static void DecreaseTabsIndentForLog()
        {
            // An unmatched decrease at an empty prefix does nothing, so the prefix never becomes
            // shorter than zero characters.
            if (TabsBeforeLog.Length>=1)
            {
                TabsBeforeLog = TabsBeforeLog.Substring(0, TabsBeforeLog.Length - 1);
            }
        }
        /// <summary>
        /// The single place where a new string value enters a property. isFromDisplayXmlInGui is
        /// true only when the value comes from the XML or from a default during initialization.
        /// That flag lifts the loading guard and forces boolean processing even when the value has
        /// not changed.
        /// </summary>
        public static void SetValue(IPropertyInstance_WithValue propertyInstance_WithValue, string value, bool isFromDisplayXmlInGui)
        {
            string propertyCode = propertyInstance_WithValue.Property.Code;
            // An unchanged value normally stops here. Boolean properties loaded from the XML still
            // go on, so ControlValueChanged can create or delete their supplement extension
            // instance to match the loaded value.
            if (value == propertyInstance_WithValue.Value && !(propertyInstance_WithValue is IPropertyInstance_WithValue_Boolean && isFromDisplayXmlInGui))
            {
                return;
            }

            PropertyInstance castPropertyInstance_WithValue = (PropertyInstance)propertyInstance_WithValue;
            // During loading or unloading only the XML-display path may set a property that has at
            // least one XML adapter type instance. Properties with no adapter, or with an empty
            // adapter table, may still be set, because setting them cannot change the XML.
            if (castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance.IsTheTradeLoadingOrUnloading
                &&
                !isFromDisplayXmlInGui
                &&
                castPropertyInstance_WithValue.PropertyXmlAdapterInstance != null
                &&
                castPropertyInstance_WithValue.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.Count > 0)
            {
                throw new ApplicationException("There is an attempt to modify the '" + propertyInstance_WithValue.Property.Code + "' Property during the loading/unloading of the trade. During the loading of a trade, the triggered events are ValueChanged_WhileLoadingFromXml(). These methods must not modify the Xml.");
            }

            // The value has to be stored before ControlValueChanged runs, because every later step
            // reads it back from the instance.
            propertyInstance_WithValue.SetValue(value);

            ControlValueChanged(propertyInstance_WithValue);
        }
        /// <summary>
        /// Validation hook run before a GUI edit is accepted. The TradeSetUpdater checks the
        /// proposed value for the trade identified by BrokerSpecificIntradayTradeId. A non-null
        /// message is shown in a box and cancels the edit. The check is skipped, and the edit
        /// allowed, during loading, when there is no updater, when the updater is currently writing
        /// this same property, or for TradeState.
        /// </summary>
        public static void ControlValueChanging(IPropertyInstance_WithValue propertyInstance_WithValue, object proposedValue, out bool cancel)
        {

            PropertyInstance castPropertyInstance_WithValue = (PropertyInstance)propertyInstance_WithValue;
            bool isTheTradeLoadingOrUnloading = castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance.IsTheTradeLoadingOrUnloading;

            TradeSetUpdater tradeSetUpdater = castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance.TradeSetUpdater;

            if (!isTheTradeLoadingOrUnloading && tradeSetUpdater!=null)
            {
                // When the updater is itself pushing a value into this property, checking it again
                // would re-validate the updater's own write, so only other properties are checked.
                if (tradeSetUpdater.UpdatedPropertyIdentification == null || !tradeSetUpdater.UpdatedPropertyIdentification.Equals(castPropertyInstance_WithValue.PropertyIdentification))
                {
                    if (castPropertyInstance_WithValue.Property.Code != "TradeState")
                    {
                        string message;
                        // ValueInteger.Value throws InvalidOperationException if the trade id
                        // holds no number.
                        tradeSetUpdater.CheckTradePropertyValue(
                            castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.ValueInteger.Value,
                            castPropertyInstance_WithValue.PropertyIdentification, 
                            proposedValue,
                            out message);

                        // A null message means the updater accepted the proposed value.
                        if (message != null)
                        {
                            MessageBox.Show(message, "Input validation");
                            cancel = true;
                            return;
                        }
                        cancel = false;
                        return;
                    }
                }
            }

            // Every path that skips the check lands here and lets the edit go through.
            cancel = false;
            return;
        }
        /// <summary>
        /// Runs after every stored change, in a fixed order: XML write and trade-state move,
        /// summary row refresh, supplement management, typed change event, then the updater push,
        /// then the prior-value bookkeeping. The typed event has to come before the updater push,
        /// because the event may calculate values the updater then reads.
        /// </summary>
        public static void ControlValueChanged(IPropertyInstance_WithValue propertyInstance_WithValue)
        {
            PropertyInstance castPropertyInstance_WithValue = (PropertyInstance)propertyInstance_WithValue;

            bool isTheTradeLoadingOrUnloading = castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance.IsTheTradeLoadingOrUnloading;

            // While loading, the XML is the source of the value, so it is not written back and the
            // trade state is not touched.
            if (!isTheTradeLoadingOrUnloading)
            {

                WriteXmlNodeValueWithTheOneOfPropertyInstance(propertyInstance_WithValue);



                // This runs after the XML write, so the trade state changes only once the edited
                // value is in the XML.
                MayToggleTradeStateToModifiedOrCorrected(castPropertyInstance_WithValue);
            }

            // ------ UPDATE OF UI FOR THE TRADE (TABLE AT TOP OF THE UI)
            if (castPropertyInstance_WithValue.PropertyDataRowUpdaterInstance != null)
            {
                // Picks the text for the summary row by type, testing the combo box first, so a
                // combo box that also implements an integer interface shows its displayed item.
                // Example in en-US: integer 1234567 becomes "1,234,567", and decimal 1234.5
                // becomes "1,234.50".
                string formattedValueForUpdater;

                if (castPropertyInstance_WithValue is PropertyInstance_ComboBox_WithDisplayedItems)
                {
                    // convert real value in value frodisplayed
                    formattedValueForUpdater = ((PropertyInstance_ComboBox_WithDisplayedItems)castPropertyInstance_WithValue).ConvertHiddenItemToDisplayedItem(propertyInstance_WithValue.Value);
                }
                else if (castPropertyInstance_WithValue is IPropertyInstance_WithValue_Integer)
                {
                    // A null number means an empty value, and it is passed to the row as null
                    // rather than as an empty string.
                    long? value = ((IPropertyInstance_WithValue_Integer)castPropertyInstance_WithValue).ValueInteger;

                    if (value != null)
                    {
                        // "n0" groups thousands in the current culture and shows no decimals.
                        formattedValueForUpdater = value.Value.ToString("n0", CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        formattedValueForUpdater = null;
                    }
                }
                else if (castPropertyInstance_WithValue is IPropertyInstance_WithValue_Decimal)
                {
                    decimal? value = ((IPropertyInstance_WithValue_Decimal)castPropertyInstance_WithValue).ValueDecimal;

                    if (value != null)
                    {
                        // This format shows at least two and at most six decimals, so 0.123456789
                        // is shown as "0.123457" after rounding.
                        formattedValueForUpdater = value.Value.ToString("###,###,###,###,###,##0.00####", CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        formattedValueForUpdater = null;
                    }
                }
                else
                {
                    // Types without a numeric view, such as strings, dates and times, show the
                    // stored string unchanged.
                    formattedValueForUpdater = propertyInstance_WithValue.Value;
                }

                // Runs whether or not the trade is loading, so the summary row also follows values
                // loaded from the XML.
                castPropertyInstance_WithValue.PropertyDataRowUpdaterInstance.UpdateDataRow(formattedValueForUpdater);
            }

            // Only boolean and item-list properties can switch optional extension instances on or
            // off. Both need a TypedPropertyInstance, because managing supplements sets or resets
            // its typed variables.
            if (
                (propertyInstance_WithValue is IPropertyInstance_WithValue_Boolean
                ||
                propertyInstance_WithValue is IPropertyInstance_WithValue_ItemList))
            {
               

                if (propertyInstance_WithValue.TypedPropertyInstance == null)
                {
                    throw new Exception("The [" + castPropertyInstance_WithValue.ToString() + "] Property has a null TypedPropertyInstance.");
                }


                // The boolean and item-list branches are the only ones the enclosing test lets
                // through.
                if (propertyInstance_WithValue is IPropertyInstance_WithValue_Boolean)
                {

                    // A boolean creates or deletes its managed optional supplement to match "true"
                    // or "false".
                    PropertyInstance_WithValue_Boolean.ManageTheBaseOptionalSupplementExtensionInstances((IPropertyInstance_WithValue_Boolean)propertyInstance_WithValue);

                }
                else if (propertyInstance_WithValue is IPropertyInstance_WithValue_ItemList)
                {

                    // An item list switches the extension instances tied to the selected mode.
                    PropertyInstance_WithValue_ItemList.ManageTheModePropertySelectedExtensionInstances((IPropertyInstance_WithValue_ItemList)propertyInstance_WithValue);

                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }



            // A null updater means no trade set is linked, and the push below is skipped.
            TradeSetUpdater tradeSetUpdater = castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance.TradeSetUpdater;

            // Marks that the updater must receive this change, which in turn triggers the GUI
            // handling of read-only cells after the value change.
            bool isGUIManagementOfReadOnlyCellObligatoryAfterValueChanged = false;
            
            // && binds tighter than ||, so this holds either when the trade is not loading and the
            // code is not TradeState, BrokerTradeIdAndLegId or DealDescription, or when the code
            // is TradeState, even during loading. Example: DealDescription edited in the GUI fails
            // both sides and leaves the flag false.
            if (!isTheTradeLoadingOrUnloading 
                && castPropertyInstance_WithValue.Property.Code != "TradeState"
                && castPropertyInstance_WithValue.Property.Code != "BrokerTradeIdAndLegId"
                && castPropertyInstance_WithValue.Property.Code != "DealDescription"
                || castPropertyInstance_WithValue.Property.Code=="TradeState")
            {
                if (tradeSetUpdater != null)
                {
                    // As in validation, a change the updater is itself making to this property is
                    // not sent back to it.
                    if (tradeSetUpdater.UpdatedPropertyIdentification == null || !tradeSetUpdater.UpdatedPropertyIdentification.Equals(castPropertyInstance_WithValue.PropertyIdentification))
                    {
                        isGUIManagementOfReadOnlyCellObligatoryAfterValueChanged = true;
                    }
                }
            }

            // GUI edits, and every TradeState change, raise the GUI event. Values loaded from the
            // XML raise the loading event instead, and its handlers must not set XML-backed
            // properties, because the guard in SetValue would throw.
            if (!isTheTradeLoadingOrUnloading || castPropertyInstance_WithValue.Property.Code == "TradeState")
            {
                propertyInstance_WithValue.TypedPropertyInstance.ValueChanged_OccuringInTheGui();
            }
            else
            {
                propertyInstance_WithValue.TypedPropertyInstance.ValueChanged_WhileLoadingFromXml();
            }

            if (!isTheTradeLoadingOrUnloading || castPropertyInstance_WithValue.Property.Code == "TradeState")
            {

                // With a null updater, nothing is pushed.
                if (tradeSetUpdater != null)
                {
                    // the SetTradePropertyValue() must be after propertyInstance.TypedPropertyInstance.ValueChanged().
                    // In that method the properties value are initialized/calculated. So the update is done afterwards.
                    if ((!isTheTradeLoadingOrUnloading
                        && (tradeSetUpdater.UpdatedPropertyIdentification == null 
                        || !tradeSetUpdater.UpdatedPropertyIdentification.Equals(castPropertyInstance_WithValue.PropertyIdentification))
                        && isGUIManagementOfReadOnlyCellObligatoryAfterValueChanged)
                        || castPropertyInstance_WithValue.Property.Code == "TradeState")
                    {

                        // Boxes the typed value for the updater, testing the interfaces in a fixed
                        // order. Numeric, date, time and boolean types give their parsed values,
                        // so an empty number or date is sent as null. Item lists, checked item
                        // lists and strings send the raw string. Any other type throws a plain
                        // Exception.
                        object value;
                        if (propertyInstance_WithValue is IPropertyInstance_WithValue_Boolean)
                        {
                            value = ((IPropertyInstance_WithValue_Boolean)propertyInstance_WithValue).ValueBoolean;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Date)
                        {
                            value = ((IPropertyInstance_WithValue_Date)propertyInstance_WithValue).ValueDate;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Decimal)
                        {
                            value = ((IPropertyInstance_WithValue_Decimal)propertyInstance_WithValue).ValueDecimal;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Integer)
                        {
                            value = ((IPropertyInstance_WithValue_Integer)propertyInstance_WithValue).ValueInteger;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_ItemList)
                        {
                            value = ((IPropertyInstance_WithValue_ItemList)propertyInstance_WithValue).Value;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_String)
                        {
                            value = ((IPropertyInstance_WithValue_String)propertyInstance_WithValue).Value;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Time)
                        {
                            value = ((IPropertyInstance_WithValue_Time)propertyInstance_WithValue).ValueTime;
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_CheckedItemList)
                        {
                            value = ((IPropertyInstance_WithValue_CheckedItemList)propertyInstance_WithValue).Value;
                        }
                        else
                        {
                            throw new Exception();
                        }
                                                       
                        // This needs a non-null BrokerSpecificIntradayTradeId; a null one throws
                        // InvalidOperationException here, after the XML and the typed handlers
                        // have already run.
                        tradeSetUpdater.SetTradePropertyValue(castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.ValueInteger.Value, castPropertyInstance_WithValue.PropertyIdentification, value);


                    }
                }
            }

                // The prior value is recorded only after all processing, so it holds the value
                // just applied. The tab page manager then adjusts the keys of undefined property
                // instances that depend on this property.
                if (propertyInstance_WithValue is PropertyInstance_LabelAndControl)// for performance optimization
            {
                PropertyInstance_LabelAndControl castPropertyInstance_LabelAndControl = (PropertyInstance_LabelAndControl)propertyInstance_WithValue;

                castPropertyInstance_LabelAndControl.PriorValue = propertyInstance_WithValue.Value;

                castPropertyInstance_LabelAndControl.TabPageControlManagerInstance.AdaptUndefinedPropertyInstanceKeysDueTo(castPropertyInstance_LabelAndControl);

            }
        }

        /// <summary>
        /// Moves the trade out of a finished state when one of its business values changes. Valid
        /// and Error become ModifiedNotGenerated; Generated, Approved, ApprovedCorrected and
        /// Confirmed become Corrected. The trade's own bookkeeping properties are excluded so that
        /// writing them does not mark the trade changed, and any other state is left as it is.
        /// </summary>
        public static void MayToggleTradeStateToModifiedOrCorrected(PropertyInstance propertyInstance)
        {

            if (!propertyInstance.XmlMustRemainUnchanged) // It is not directly because of XML loading (we have no idea whether it is the case or not), but because of the PropertyValueUpdater() who modified it (because the value has been updated in the XML)
            {
                // The TradeState property lives on the product type selecting extension instance
                // of the same document, not on the extension instance of the edited property.
                ExtensionInstance productTypeSelectingExtensionInstance = propertyInstance.ExtensionInstance.DocumentTypeInstance.ProductTypeSelectingExtensionInstance;
                IPropertyInstance_WithValue tradeStatePropertyInstance = (IPropertyInstance_WithValue)productTypeSelectingExtensionInstance.PropertyInstances[productTypeSelectingExtensionInstance.Extension.Properties["TradeState"]]; //Poor performance : search of property in the NameScope !!
                // The stored TradeState string is in hidden form and is converted to the enum
                // before it is compared.
                TradeState castPropertyInstance_WithValue = TradeStates.ConvertStringToTradeState_Hidden(tradeStatePropertyInstance.Value);
                if (castPropertyInstance_WithValue == TradeState.Valid || castPropertyInstance_WithValue == TradeState.Error)
                {
                    if (propertyInstance.Property.Code != "TradeState"
                        && propertyInstance.Property.Code != "MwAccessTradeId"
                        && propertyInstance.Property.Code != "MwAccessTradeModificationId"
                        && propertyInstance.Property.Code != "MarkitwireTradeId"
                        && propertyInstance.Property.Code != "ErrorMessage"
                        )
                    {
                        // The new state is stored in the same hidden string form that was read.
                        tradeStatePropertyInstance.Value = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ModifiedNotGenerated);
                    }
                }
                else if (castPropertyInstance_WithValue == TradeState.Generated
                    || castPropertyInstance_WithValue == TradeState.Approved
                    || castPropertyInstance_WithValue == TradeState.ApprovedCorrected
                    || castPropertyInstance_WithValue == TradeState.Confirmed)
                {
                    // RejectingReason is excluded only in this branch. Editing it on an approved
                    // or confirmed trade does not make the trade Corrected, while on a Valid or
                    // Error trade it does make it ModifiedNotGenerated.
                    if (propertyInstance.Property.Code != "TradeState"
                        && propertyInstance.Property.Code != "MwAccessTradeId"
                        && propertyInstance.Property.Code != "MwAccessTradeModificationId"
                        && propertyInstance.Property.Code != "MarkitwireTradeId"
                        && propertyInstance.Property.Code != "RejectingReason"
                        && propertyInstance.Property.Code != "ErrorMessage"
                        )
                    {
                        tradeStatePropertyInstance.Value = TradeStates.ConvertTradeStateToString_Hidden(TradeState.Corrected);
                    }
                }
            }
        }
        /// <summary>
        /// Turns the instance's GUI-form string into XML form and hands it to the adapter; a
        /// property with no adapter is not written at all. Example: integer "1,234,567" becomes
        /// "1234567", and decimal "1,234.50" becomes "1234.5". An empty value passes through as "",
        /// because both converters change the string only when it parses to a number.
        /// </summary>
        public static void WriteXmlNodeValueWithTheOneOfPropertyInstance(IPropertyInstance_WithValue propertyInstance_WithValue)
        {
            PropertyInstance castPropertyInstance_WithValue = (PropertyInstance)propertyInstance_WithValue;

            if (castPropertyInstance_WithValue.PropertyXmlAdapterInstance == null)
            {
                return;
            }

            string value_ReadFromGui = propertyInstance_WithValue.Value;

            if (propertyInstance_WithValue is IPropertyInstance_WithValue_Integer)
            {
                // Integer properties that are not Property_TextEdit_Integer are parsed as if they
                // carry thousand separators.
                bool hasThousandGroupSeparator=true;
                if (propertyInstance_WithValue.Property is Property_TextEdit_Integer)
                {
                    hasThousandGroupSeparator = ((Property_TextEdit_Integer)propertyInstance_WithValue.Property).HasThousandGroupSeparator;
                }               
                PropertyInstance_WithValue_Integer.ConvertValueReadFromGuiToXmlValue(ref value_ReadFromGui, hasThousandGroupSeparator);
            }
            else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Decimal)
            {
                PropertyInstance_WithValue_Decimal.ConvertValueReadFromGuiToXmlValue(ref value_ReadFromGui);
            }


            // The typed instance has to exist before the typed GUI-value hook is called.
            if (propertyInstance_WithValue.TypedPropertyInstance==null)
            {
                throw new Exception("The TypedPropertyInstance is not defined for '" + propertyInstance_WithValue.ToString() + "'. If this property belongs to an Option Supplement you may have forgotten to define the SetTypedVariables(...) and ResetTypedVariables(...) methods in the managing property?");
            }            

            // The typed hook may rewrite the value by reference after the numeric conversion, so
            // the adapter writes whatever the hook leaves.
            propertyInstance_WithValue.TypedPropertyInstance.ProcessGuiValue(ref value_ReadFromGui);

            castPropertyInstance_WithValue.PropertyXmlAdapterInstance.WriteValue(value_ReadFromGui);
        }

        /// <summary>
        /// Loads a property's value from the XML into the instance. With no adapter, the typed
        /// instance sets its own value while loading. Data-table properties read their table
        /// through the adapter and then raise the loading event. All other types read one string,
        /// convert it to GUI form and set it through SetValue marked as coming from the XML.
        /// </summary>
        public static void DisplayXmlInGui(IPropertyInstance_WithValue propertyInstance_WithValue)
        {
            PropertyInstance castPropertyInstance_WithValue = (PropertyInstance)propertyInstance_WithValue;

            if (castPropertyInstance_WithValue.PropertyXmlAdapterInstance == null)
            {
                if (propertyInstance_WithValue.TypedPropertyInstance == null)
                {
                    throw new Exception("The '" + castPropertyInstance_WithValue.ToString() + "' Property has no TypedPropertyInstance. Either the TypedPropertyInstance class is missing, or the TypedPropertyInstance class exists but you forgot to create the instance in the parent TypedExtension class, orthe TypedPropertyInstance belongs to an ExtensionInstance that has an Optional SupplementExtensionInstance (in its parenthood) for which the MANAGING TypedPropertyInstance has no SetTypedVariables() & ResetTypedVariables(...) ?");
                }

                propertyInstance_WithValue.TypedPropertyInstance.InitializeValueWhileLoading();
            }
            else
            {
                if (castPropertyInstance_WithValue is IPropertyInstance_WithValue_DataTable)
                {
                    IPropertyInstance_WithValue_DataTable dataTableProperty = (IPropertyInstance_WithValue_DataTable)castPropertyInstance_WithValue;

                    // Only the first adapter type instance in the table is read, because the loop
                    // breaks after one pass; an empty table reads nothing. The cast throws if that
                    // entry is not a data-table adapter.
                    foreach (KeyValuePair<TypeOfXmlDocument, PropertyXmlAdapterTypeInstance> tuple in castPropertyInstance_WithValue.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances)
                    {
                        TypeOfXmlDocument documentProvider = tuple.Key;
                        PropertyXmlAdapterTypeInstance_DataTable propertyInstanceAdapter_DataTable = (PropertyXmlAdapterTypeInstance_DataTable)tuple.Value;


                        propertyInstanceAdapter_DataTable.Read();

                        break;
                    }

                    // The loading event is raised after the table read, even when the adapter
                    // table was empty.
                    dataTableProperty.TypedPropertyInstance.ValueChanged_WhileLoadingFromXml();
                }
                else
                {
                    // The adapter returns "" when the XML holds no value.
                    string value_ReadFromXML = castPropertyInstance_WithValue.PropertyXmlAdapterInstance.ReadValue();

                    // When the XML is empty but the instance already holds a value, the instance
                    // value is written into the XML and nothing is set on the instance. If both
                    // are empty, the code falls through and stores the empty value.
                    if (value_ReadFromXML == "" && propertyInstance_WithValue.Value != "" && propertyInstance_WithValue.Value != null)
                    {

                        castPropertyInstance_WithValue.PropertyXmlAdapterInstance.WriteValue(propertyInstance_WithValue.Value);
                    }
                    else
                    {
                        // For item lists an empty XML value becomes null, meaning nothing is
                        // selected.
                        if (propertyInstance_WithValue is IPropertyInstance_WithValue_ItemList)
                        {
                            if (value_ReadFromXML == "")
                            {
                                value_ReadFromXML = null;
                            }
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Integer)
                        {
                            // The same separator rule as on the write side is used, so reading and
                            // writing format integers the same way.
                            bool hasThousandGroupSeparator = true;
                            if (propertyInstance_WithValue.Property is Property_TextEdit_Integer)
                            {
                                hasThousandGroupSeparator = ((Property_TextEdit_Integer)propertyInstance_WithValue.Property).HasThousandGroupSeparator;
                            }

                            // Example: XML "1234567" becomes "1,234,567" in en-US with separators,
                            // or "1234567" without them.
                            PropertyInstance_WithValue_Integer.ConvertValueReadFromXmlToGuiValue(ref value_ReadFromXML, hasThousandGroupSeparator);
                        }
                        else if (propertyInstance_WithValue is IPropertyInstance_WithValue_Decimal)
                        {
                            // Example: XML "1234.5" becomes "1,234.50" in en-US.
                            PropertyInstance_WithValue_Decimal.ConvertValueReadFromXmlToGuiValue(ref value_ReadFromXML);
                        }

                        if (propertyInstance_WithValue.TypedPropertyInstance == null)
                        {
                            throw new Exception("The '" + castPropertyInstance_WithValue.ToString() + "' Property has no TypedPropertyInstance. Either the TypedPropertyInstance class is missing, or the TypedPropertyInstance class exists but you forgot to create the instance in the parent TypedExtension class, or the TypedPropertyInstance belongs to an ExtensionInstance that has an Optional SupplementExtensionInstance (in its parenthood) for which the MANAGING TypedPropertyInstance has no SetTypedVariables() & ResetTypedVariables(...) ?");
                        }

                        // The typed XML-value hook may rewrite the converted value by reference
                        // before it is stored.
                        propertyInstance_WithValue.TypedPropertyInstance.ProcessXmlValue(ref value_ReadFromXML);



                        // optimization of performances for LabelAndControl : when XML file loading
                        if (propertyInstance_WithValue is PropertyInstance_LabelAndControl)
                        {
                            PropertyInstance_LabelAndControl castPropertyInstance_LabelAndControl = (PropertyInstance_LabelAndControl)propertyInstance_WithValue;
                            // Value-changing notification is turned off only around this SetValue
                            // and turned back on afterwards.
                            castPropertyInstance_LabelAndControl.IsValueChangingActivated = false;
                            // Passing true lets the value through the loading guard and runs
                            // boolean supplement handling even when the value is unchanged.
                            SetValue(propertyInstance_WithValue, value_ReadFromXML, true);
                            castPropertyInstance_LabelAndControl.IsValueChangingActivated = true;
                        }
                        // optimization of performances for LabelAndControl : when XML file loading
                        else
                        {
                            SetValue(propertyInstance_WithValue, value_ReadFromXML, true);
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Gives a property its starting value. A constant item-list property with no value yet
        /// receives the definition's SelectedItem, set as if it came from the XML. The typed
        /// instance's own InitializeValue then runs for every property. If the value is already
        /// set, or SelectedItem is null, the item list keeps its value.
        /// </summary>
        public static void InitializeValue(IPropertyInstance_WithValue propertyInstance_WithValue)
        {
            IProperty_WithValue property = propertyInstance_WithValue.Property;

            if (property is IProperty_WithValue_ItemList_Constant)
            {
                IProperty_WithValue_ItemList_Constant castProperty = (IProperty_WithValue_ItemList_Constant)property;

                if (propertyInstance_WithValue.Value == null)
                {
                    if (castProperty.SelectedItem != null)
                    {
                        // optimization of performances for LabelAndControl : when first loading the UI
                        if (propertyInstance_WithValue is PropertyInstance_LabelAndControl)
                        {
                            PropertyInstance_LabelAndControl castPropertyInstance_LabelAndControl = (PropertyInstance_LabelAndControl)propertyInstance_WithValue;
                            castPropertyInstance_LabelAndControl.IsValueChangingActivated = false;
                            SetValue(propertyInstance_WithValue, castProperty.SelectedItem, true);
                            castPropertyInstance_LabelAndControl.IsValueChangingActivated = true;
                        }
                        // optimization of performances for LabelAndControl : when first loading the UI
                        else
                        {
                            SetValue(propertyInstance_WithValue, castProperty.SelectedItem, true);
                        }
                    }
                }
            }

            // The typed instance is required for every property, not only for item lists.
            if (propertyInstance_WithValue.TypedPropertyInstance == null)
            {
                string addOn = ((PropertyInstance)propertyInstance_WithValue).ToString();
                throw new Exception("The TypedPropertyInstance of the Property (" + addOn + ") is not defined.");
            }
            propertyInstance_WithValue.TypedPropertyInstance.InitializeValue();
        }

        
    }

    /// <summary>
    /// Booleans are stored as exactly "true" or "false", in lower case.
    /// </summary>
    public static class PropertyInstance_WithValue_Boolean
    {
        public static bool GetValue(IPropertyInstance_WithValue_Boolean propertyInstance_WithValue_Boolean)
        {
            bool booleanValue;
            // Any other stored value throws NotSupportedException, including null, "" and "True";
            // a null string falls to the default case.
            switch (propertyInstance_WithValue_Boolean.Value)
            {
                case "true":
                    booleanValue = true;
                    break;
                case "false":
                    booleanValue = false;
                    break;
                default:
                    throw new System.NotSupportedException();
            }
            return booleanValue;
        }

        /// <summary>
        /// Writing Value directly stores the string on the instance; SetValue in
        /// PropertyInstance_WithValue is what runs the change handling.
        /// </summary>
        public static void SetValue(IPropertyInstance_WithValue_Boolean propertyInstance_WithValue_Boolean, bool value)
        {
            if (value)
            {
                propertyInstance_WithValue_Boolean.Value = "true";
            }
            else
            {
                propertyInstance_WithValue_Boolean.Value = "false";
            }
        }

        /// <summary>
        /// Null also fails this test, so it throws with an empty value in the message.
        /// </summary>
        public static void ValueValidating(string value)
        {
            if (!(value == "true" || value == "false"))
            {
                throw new Exception("The provided value (" + value + ") is not valid for a Boolean.");
            }
        }

        /// <summary>
        /// Makes the managed optional supplement exist exactly when the boolean is "true". "false"
        /// with an existing supplement resets the typed variables and then deletes the supplement.
        /// "true" with no supplement creates one, sets the typed variables, creates its commands
        /// and marks it done. Any other combination, including values other than "true" and
        /// "false", changes nothing.
        /// </summary>
        public static void ManageTheBaseOptionalSupplementExtensionInstances(IPropertyInstance_WithValue_Boolean propertyInstance_WithValue_Boolean)
        {
            PropertyInstance castPropertyInstance_WithValue = (PropertyInstance)propertyInstance_WithValue_Boolean;

            BaseSupplementExtensionOptional supplementExtensionOptional_Managed = propertyInstance_WithValue_Boolean.Property.ManagedBaseSupplementExtensionOptional;

            // Booleans that manage no supplement stop here.
            if (supplementExtensionOptional_Managed == null)
            {
                return;
            }

            ExtensionInstance supplementExtensionInstance = null;

            // Existing supplements are found in NextExtensionInstances, keyed by the supplement
            // definition; a missing key leaves the instance null.
            if (castPropertyInstance_WithValue.ExtensionInstance.NextExtensionInstances.ContainsKey(supplementExtensionOptional_Managed))
            {
                supplementExtensionInstance = (ExtensionInstance)castPropertyInstance_WithValue.ExtensionInstance.NextExtensionInstances[supplementExtensionOptional_Managed];
            }
            // the traitement must be done only if (1) Value is 'true' and no supplement found in next extension instances, (2) Value is 'false' and supplement found in the next extension instances of supplement

            if ((propertyInstance_WithValue_Boolean.Value == "false" && supplementExtensionInstance != null)
                || 
                (propertyInstance_WithValue_Boolean.Value == "true" && supplementExtensionInstance == null))
            {

                if (propertyInstance_WithValue_Boolean.Value == "false")
                {
                    // Typed variables are reset before the delete, so nothing still refers to the
                    // supplement's properties while it is being removed.
                    propertyInstance_WithValue_Boolean.TypedPropertyInstance.ResetTypedVariables(null);
                    ExtensionInstance.AllCommands_Delete(supplementExtensionInstance);

                }
                else if (propertyInstance_WithValue_Boolean.Value == "true")
                {

                    ExtensionInstance supplementExtensionInstanceCreated = new ExtensionInstance(castPropertyInstance_WithValue.ExtensionInstance.DocumentTypeInstance, supplementExtensionOptional_Managed, castPropertyInstance_WithValue.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings.ToList()); //first argument of SharedInfoExtensionSubscribing is the identification of the product field to subscribe (i.e. a properly created record in the extension 'ExtensionIdentification' of a type created extension). The second is the validation group where the subscribe command must occur.

                    // Typed variables are bound only after the instance is constructed and before
                    // its commands are created, so the created properties are reachable through
                    // the typed instance.
                    propertyInstance_WithValue_Boolean.TypedPropertyInstance.SetTypedVariables();
                    ExtensionInstance.AllCommands_Create(supplementExtensionInstanceCreated);
                    // AlreadyDone is set after the create commands have run.
                    supplementExtensionInstanceCreated.AlreadyDone = true;

                }
            }
        }
    }

    /// <summary>
    /// Integers are held as current-culture text, with or without thousand separators depending on
    /// the property's HasThousandGroupSeparator.
    /// </summary>
    public static class PropertyInstance_WithValue_Integer
    {
        /// <summary>
        /// A null or empty value gives null; text that does not parse throws.
        /// </summary>
        public static long? GetValue(IPropertyInstance_WithValue_Integer propertyInstance_WithValue_Integer)
        {
            return ConvertGuiValueToNullableLong(propertyInstance_WithValue_Integer.Value, ((IProperty_WithValue_Integer)propertyInstance_WithValue_Integer.Property).HasThousandGroupSeparator);
            
        }

        public static void SetValue(IPropertyInstance_WithValue_Integer propertyInstance_WithValue_Integer, long? value)
        {
            // No number is stored as "", not null.
            if (value == null)
            {
                propertyInstance_WithValue_Integer.Value = "";
            }
            else
            {
                if (((IProperty_WithValue_Integer)propertyInstance_WithValue_Integer.Property).HasThousandGroupSeparator)
                {
                    // Example: 1234567 is stored as "1,234,567" in en-US, or as "1234567" without
                    // separators.
                    propertyInstance_WithValue_Integer.Value = ((long)value).ToString("n0", CultureInfo.CurrentCulture);
                }
                else
                {
                    propertyInstance_WithValue_Integer.Value = ((long)value).ToString(CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>
        /// Converts invariant XML text into GUI text. "" stays "" and null becomes "".
        /// NumberStyles.Integer allows surrounding white space and a leading sign but no group
        /// separators, so "1,000" or a value outside the long range throws.
        /// </summary>
        public static void ConvertValueReadFromXmlToGuiValue(ref string valueReadFromXML, bool hasThousandGroupSeparator)
        {
            if (valueReadFromXML == "")
            {
                return;
            }

            if (valueReadFromXML == null)
            {
                valueReadFromXML = "";  // apparition of a "null" value object, not because of the XML but because of another Property which reaction is to modify the value of a dependant property  
                return;
            }

            long integerValue;
            if (!long.TryParse(valueReadFromXML, NumberStyles.Integer, CultureInfo.InvariantCulture, out integerValue))
            {
                throw new Exception("The Xml Integer value (" + valueReadFromXML + ") can not be parse as an Integer.");
            }

            if(hasThousandGroupSeparator)
            {
                valueReadFromXML = integerValue.ToString("n0", CultureInfo.CurrentCulture);
            }
            else
            {
                valueReadFromXML = integerValue.ToString(CultureInfo.CurrentCulture);
            }


            
        }

        /// <summary>
        /// Null, empty and unparsable text do not reach the assignment: the first two are left as
        /// they are, and unparsable text throws in the parse. Example: "-1,234" becomes "-1234".
        /// </summary>
        public static void ConvertValueReadFromGuiToXmlValue(ref string valueReadFromGui,bool hasThousandGroupSeparator)
        {
            long? valueFromGui = ConvertGuiValueToNullableLong(valueReadFromGui, hasThousandGroupSeparator);

            if (valueFromGui != null)
            {
                valueReadFromGui = ((long)valueFromGui).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Shared parser for GUI integer text in the current culture. With separators, "1,234"
        /// (en-US) gives 1234; without them the same text throws. Neither mode accepts a decimal
        /// point, so "12.0" throws.
        /// </summary>
        public static long? ConvertGuiValueToNullableLong(string valueString,bool hasThousandGroupSeparator)
        {
            if (valueString == null)
            {
                return null;
            }
            else if (valueString == "")
            {
                return null;
            }

            long integerValue;

            if (hasThousandGroupSeparator)
            {
                if (!long.TryParse(valueString, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out integerValue))
                {
                    throw new Exception("The string value recorded in the 'Property Instance' (" + valueString + ") is not valid for an Integer.");
                }
            }
            else
            {
                if (!long.TryParse(valueString, NumberStyles.Integer, CultureInfo.CurrentCulture, out integerValue))
                {
                    throw new Exception("The string value recorded in the 'Property Instance' (" + valueString + ") is not valid for an Integer.");
                }
            }

            return integerValue;
        }
        
    }

    /// <summary>
    /// Decimals are held as current-culture text; XML text uses the invariant culture.
    /// </summary>
    public static class PropertyInstance_WithValue_Decimal
    {
        public static decimal? GetValue(IPropertyInstance_WithValue_Decimal propertyInstance_WithValue_Decimal)
        {
            // A null or empty value gives null.
            return ConvertGuiValueToNullableDecimal(propertyInstance_WithValue_Decimal.Value);
        }

        public static void SetValue(IPropertyInstance_WithValue_Decimal propertyInstance_WithValue_Decimal, decimal? value)
        {
            if(value == null)
            {
                propertyInstance_WithValue_Decimal.Value = "";
            }
            else
            {
                // Uses the current culture's general format with no grouping, unlike
                // ConvertDecimalToGuiValue.
                propertyInstance_WithValue_Decimal.Value = ((decimal)value).ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// "" is returned unchanged; any other text is parsed as invariant XML and reformatted for
        /// the GUI.
        /// </summary>
        public static void ConvertValueReadFromXmlToGuiValue(ref string valueReadFromXML)
        {
            if (valueReadFromXML == "")
            {
                return;
            }

            decimal decimalValue = ConvertXmlValueToDecimal(valueReadFromXML);

            valueReadFromXML = ConvertDecimalToGuiValue(decimalValue);
        }

        /// <summary>
        /// Null and empty values are left as they are; anything else is rewritten in XML form.
        /// </summary>
        public static void ConvertValueReadFromGuiToXmlValue(ref string valueReadFromGui)
        {
            decimal? valueFromGui = ConvertGuiValueToNullableDecimal(valueReadFromGui);

            if (valueFromGui != null)
            {
                valueReadFromGui = ConvertDecimalToXmlValue((decimal)valueFromGui) ;
            }
        }


        /// <summary>
        /// Keeps up to ten decimals, with no grouping or trailing zeros: 1234.50 becomes "1234.5",
        /// and 0.12345678901 becomes "0.123456789".
        /// </summary>
        public static string ConvertDecimalToXmlValue(decimal d)
        {
            return d.ToString("0.##########", CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// NumberStyles.Any also accepts an exponent, a currency symbol, grouping and parentheses,
        /// so "1.5E3" gives 1500.
        /// </summary>
        public static decimal ConvertXmlValueToDecimal(string valueReadFromXML)
        {
            decimal decimalValue;
            if (!decimal.TryParse(valueReadFromXML, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalValue))
            {
                throw new Exception("The Xml Integer value (" + valueReadFromXML + ") can not be parse as a Decimal.");
            }

            return decimalValue;
        }

        /// <summary>
        /// Shows at least two and up to thirteen decimals, with grouping: 1234.5 becomes "1,234.50"
        /// in en-US.
        /// </summary>
        public static string ConvertDecimalToGuiValue(decimal d)
        {
            return d.ToString("#,#0.00###########", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Like the nullable conversion, but a null or empty input throws a plain Exception instead
        /// of giving null.
        /// </summary>
        public static decimal ConvertGuiValueToDecimal(string valueReadFromGui)
        {
            decimal? nullableDecimal = ConvertGuiValueToNullableDecimal(valueReadFromGui);

            if (nullableDecimal!=null)
            {
                return (decimal)nullableDecimal;
            }

            throw new Exception();
        }
        /// <summary>
        /// NumberStyles.Number accepts white space, a sign, a decimal point and group separators in
        /// the current culture, but no exponent.
        /// </summary>
        public static decimal? ConvertGuiValueToNullableDecimal(string valueString)
        {
            if (valueString == null)
            {
                return null;
            }
            else if (valueString == "")
            {
                return null;
            }

            decimal decimalValue;

            if (!decimal.TryParse(valueString, NumberStyles.Number, CultureInfo.CurrentCulture, out decimalValue))
            {
                throw new Exception("The string value recorded in the 'Property Instance' (" + valueString + ") is not valid for a Decimal.");
            }

            return decimalValue;
        }
        
    }

    /// <summary>
    /// Dates are held as "yyyy-MM-dd" text, and an empty string means no date.
    /// </summary>
    public static class PropertyInstance_WithValue_Date
    {
        public static DateTime? GetValue(IPropertyInstance_WithValue_Date propertyInstance_WithValue_Date)
        {
            string value = propertyInstance_WithValue_Date.Value;

            if (value == null)
            {
                return null;
            }
            else if (value == "")
            {
                return null;
            }

            DateTime dateTimeValue;
            // The exact parse needs a four-digit year and two-digit month and day, so a month
            // written without a leading zero throws.
            if (!DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeValue))
            {
                throw new Exception("The string value recorded in the 'Property Instance' (" + value + ") is not valid for a Date.");
            }
            
                return dateTimeValue;
           
        }

        public static void SetValue(IPropertyInstance_WithValue_Date propertyInstance_WithValue_Date, DateTime? value)
        {
            if (value == null)
            {
                // No date is stored as "", the same empty marker that GetValue turns back into
                // null.
                propertyInstance_WithValue_Date.Value = "";
            }
            else
            {
                propertyInstance_WithValue_Date.Value = ((DateTime)value).ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Null and "" count as valid; anything else has to match "yyyy-MM-dd" exactly.
        /// </summary>
        public static void ValueValidating(string value)
        {
            if (value == null) return;
            if (value == "") return;

            DateTime validationDateValue;
            if (!DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out validationDateValue))
            {
                throw new Exception("The provided value (" + value + ") is not valid for a Date.");
            }
        }
    }

    /// <summary>
    /// Times are held as 24-hour "HH:mm:ss" text, and null, not "", means no time.
    /// </summary>
    public static class PropertyInstance_WithValue_Time
    {
        /// <summary>
        /// Only null gives null; an empty string fails the exact parse and throws. With
        /// DateTimeStyles.None and no date in the format, the returned value carries the current
        /// date.
        /// </summary>
        public static DateTime? GetValue(IPropertyInstance_WithValue_Time propertyInstance_WithValue_Time)
        {
            string value = propertyInstance_WithValue_Time.Value;

            if (value == null)
            {
                return null;
            }

            DateTime dateTimeValue;
            if (!DateTime.TryParseExact(value, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeValue))
            {
                throw new Exception("The string value recorded in the 'Property Instance' (" + value+ ") is not valid for a Time.");
            }

            return dateTimeValue;
        }

        public static void SetValue(IPropertyInstance_WithValue_Time propertyInstance_WithValue_Time, DateTime? value)
        {
            if (value == null)
            {
                // No time is stored as null, matching the null test in GetValue.
                propertyInstance_WithValue_Time.Value = null;
            }
            else
            {
                propertyInstance_WithValue_Time.Value = ((DateTime)value).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Only null passes without parsing; everything else, including "", has to match "HH:mm:ss"
        /// exactly.
        /// </summary>
        public static void ValueValidating(string value)
        {
            if (value == null) return;

            DateTime dateTimeValue;
            if (!DateTime.TryParseExact(value, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeValue))
            {
                  throw new Exception("The provided value ("+ value+") is not valid for a Time.");
            }
        }
    }
}
