/*
 * Defines the abstract base for every per-extension property instance. The constructor records the
 * owning ExtensionInstance and Property, registers the new object in
 * ExtensionInstance.PropertyInstances keyed by that Property, and attaches an XML adapter and a
 * data-row updater when they apply. Static flow commands each take one instance and act only when
 * it has the relevant part (adapter, control layout, value or item list), so a caller can apply
 * the same command across a mixed set of instances. DeleteRegistering undoes the registration and
 * is virtual, so each subclass clears its own hiding Property field before the base runs. The
 * static New factory picks the concrete subclass from the runtime type of the Property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public

    abstract
    class

    PropertyInstance
    :
    IRankedProcessingItemInstance,
    IPropertyInstance_WithPropertyXmlAdapterInstance
    {
        /// <summary>
        /// Explicit implementation that exposes the same public field to code holding only the
        /// interface; it is null when the Property has no PropertyXmlAdapter.
        /// </summary>
        PropertyXmlAdapterInstance IPropertyInstance_WithPropertyXmlAdapterInstance.PropertyXmlAdapterInstance => PropertyXmlAdapterInstance;

        /// <summary>
        /// True while the owning document type instance reports that the trade is loading or
        /// unloading. It is read on every access, so it follows that state rather than a value
        /// captured at construction.
        /// </summary>
        public bool XmlMustRemainUnchanged
        {
            get
            {
                return this.ExtensionInstance.DocumentTypeInstance.IsTheTradeLoadingOrUnloading;
            }
        }

        /// <summary>
        /// Forwards the document type instance's AreControlsDisplayed flag. InitializeValue and
        /// DisplayXmlInGui use it to decide whether to reapply the read-only state.
        /// </summary>
        public bool IsControlDisplayed
        {
            get
            {
                return this.ExtensionInstance.DocumentTypeInstance.AreControlsDisplayed;
            }
        }

        /// <summary>
        /// Owner of this instance; set once in the constructor and cleared by DeleteRegistering.
        /// </summary>
        public ExtensionInstance ExtensionInstance;

        /// <summary>
        /// Base-typed view of the property definition. Subclasses declare their own narrower
        /// Property fields that hide this one. This field is the key in
        /// ExtensionInstance.PropertyInstances and supplies the Code used by Key.
        /// </summary>
        public Property Property;

        /// <summary>
        /// Array copy of the subscribings passed to the constructor; only element 0 is consulted
        /// when resolving the data-row column name.
        /// </summary>
        public SharedInfoExtensionSubscribing[]

            SharedInfoExtensionSubscribings;

        /// <summary>
        /// Null when the property defines no PropertyXmlAdapter, and set back to null by
        /// DeleteXmlAdapter; every flow command that uses it checks for null first.
        /// </summary>
        public
        PropertyXmlAdapterInstance

            PropertyXmlAdapterInstance;

        public
        PropertyIdentification

            PropertyIdentification;

        /// <summary>
        /// Created only when the constructor could resolve a data-row column name; otherwise it
        /// stays null.
        /// </summary>
        public
        PropertyDataRowUpdaterInstance

            PropertyDataRowUpdaterInstance;

        /// <summary>
        /// Runs before any subclass constructor body. At this point the subclass's own hiding
        /// Property field is still null, while this object is already registered and handed to the
        /// adapter constructor.
        /// </summary>
        public
        PropertyInstance

        (
            ExtensionInstance extensionInstance,

            Property property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        {
            ExtensionInstance

                = extensionInstance;

            Property

                = property;

            // ToArray copies the list, so later changes to the caller's list do not affect this
            // instance; a null list throws here.
            SharedInfoExtensionSubscribings

                = sharedInfoExtensionSubscribings.ToArray();

            PropertyIdentification

                = new PropertyIdentification
                  (
                     this.ExtensionInstance.ExtensionIdentification,

                     this.Property
                  );

            // Registers this instance under its Property. DeleteRegistering removes it by the same
            // key, which is why the base Property field must stay set until base.DeleteRegistering
            // runs.
            ExtensionInstance

                .PropertyInstances

                .Add(this.Property, this);

            if (this.Property.PropertyXmlAdapter != null)
            {
                PropertyXmlAdapterInstance

                    = new PropertyXmlAdapterInstance(this);
            }

            // Column name precedence is the property's own DataRowColumnName, else the entry for
            // Property.Code in the first subscribing's Complement.DataRowColumnNames, else none.
            // For example, with no own name and a first complement mapping 'Amount' to 'AMT', a
            // property with Code 'Amount' gets column 'AMT' and one with Code 'Rate' gets none.
            string dataRowColumnName;

            if (this.Property.DataRowColumnName != null)
            {
                dataRowColumnName = this.Property.DataRowColumnName;
            }
            else if (SharedInfoExtensionSubscribings.Length != 0)
            {
                SharedInfoExtensionSubscribing firstSharedInfoExtensionSubscribing

                    = SharedInfoExtensionSubscribings[0];

                // A first subscribing without Complement yields no column name, even if later
                // subscribings have one.
                if (firstSharedInfoExtensionSubscribing.Complement == null)
                {
                    dataRowColumnName = null;
                }
                else
                {
                    Dictionary<string, string> dataRowColumnNames = firstSharedInfoExtensionSubscribing.Complement.DataRowColumnNames;

                    // ContainsKey guards the indexer, which would throw KeyNotFoundException for
                    // an unmapped code.
                    if (     dataRowColumnNames != null
                        && (dataRowColumnNames.ContainsKey(this.Property.Code))
                       )
                    {
                        dataRowColumnName = dataRowColumnNames[this.Property.Code];
                    }
                    else
                    {
                        dataRowColumnName = null;
                    }
                }
            }
            else
            {
                dataRowColumnName = null;
            }

            if (dataRowColumnName != null)
            {
                PropertyDataRowUpdaterInstance

                    = new PropertyDataRowUpdaterInstance(this, dataRowColumnName);
            }
        }

        /// <summary>
        /// Deletes the adapter and clears the field, so a second call returns immediately.
        /// </summary>
        public
        void

        DeleteXmlAdapter()
        {
            if (PropertyXmlAdapterInstance == null)
            {
                return; //==========>
            }

            PropertyXmlAdapterInstance.Delete();
            PropertyXmlAdapterInstance = null;
        }

        /// <summary>
        /// Overrides null their own hiding fields and call this base last. Only this level touches
        /// the registry, using the base Property field, which the overrides leave set. Afterwards
        /// ExtensionInstance is null, so IsControlDisplayed, XmlMustRemainUnchanged and a
        /// not-yet-computed Key can no longer be read.
        /// </summary>
        public
        virtual
        void

        DeleteRegistering()
        {
            // Removal must come before Property is nulled below, because Property is the registry
            // key.
            ExtensionInstance

                 .PropertyInstances

                 .Remove(this.Property);

            PropertyIdentification

                = null;

            SharedInfoExtensionSubscribings

                = null;

            Property

                = null;

            ExtensionInstance

                = null;
        }

        #region (Flow commands)


        /// <summary>
        /// Builds the adapter's type instances and skips instances without an adapter. In
        /// PropertyInstance_WithoutControl_WithValue, the Value getter reads from XML only once the
        /// adapter holds type instances.
        /// </summary>
        static
        public
        void

        SetXmlAdapter(PropertyInstance propertyInstance)
        {
            if (propertyInstance.PropertyXmlAdapterInstance == null)
            {
                return; // ==========>
            }

            propertyInstance.PropertyXmlAdapterInstance.BuildXmlAdapterTypeInstances();
        }

        /// <summary>
        /// Acts only on PropertyInstance_WithControlLayout instances whose layout is not built yet,
        /// so a second call does not build a second layout.
        /// </summary>
        static
        public
        void

        DesignControl(PropertyInstance propertyInstance)
        {
            if (!(propertyInstance is PropertyInstance_WithControlLayout))
            {
                return; // ==========>
            }

            PropertyInstance_WithControlLayout propertyInstance_WithControlLayout

                = (PropertyInstance_WithControlLayout)propertyInstance;

            if (propertyInstance_WithControlLayout.PropertyControlLayoutInstance == null)
            {
                propertyInstance_WithControlLayout.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();
            }
        }

        /// <summary>
        /// Skips instances without an adapter; otherwise the adapter sets its XML documents.
        /// </summary>
        static
        public
        void

        SetXmlDocument(PropertyInstance propertyInstance)
        {
            if (propertyInstance.PropertyXmlAdapterInstance == null)
            {
                return; // ==========>
            }

            propertyInstance.PropertyXmlAdapterInstance.SetXmlDocuments();
        }

        /// <summary>
        /// Touches only value-bearing instances. The read-only state is reapplied after the value
        /// has been initialized, and only when controls are displayed and the instance is a
        /// PropertyInstance_LabelAndControl.
        /// </summary>
        static
        public
        void

        InitializeValue(PropertyInstance propertyInstance)
        {
            if (propertyInstance is IPropertyInstance_WithValue)
            {
                PropertyInstance_WithValue.InitializeValue((IPropertyInstance_WithValue)propertyInstance);

                if (propertyInstance.IsControlDisplayed)
                {
                    if (propertyInstance is PropertyInstance_LabelAndControl)
                    {
                        ((PropertyInstance_LabelAndControl)propertyInstance).ApplyTheReadOnlyStateOfThePropertyReadOnlyManager();
                    }
                }
            }
        }

        /// <summary>
        /// Skips instances without an adapter; otherwise the adapter sets its XML nodes.
        /// </summary>
        static
        public
        void

        SetXmlNode(PropertyInstance propertyInstance)
        {
            if (propertyInstance.PropertyXmlAdapterInstance == null)
            {
                return; // ==========>
            }

            propertyInstance.PropertyXmlAdapterInstance.SetXmlNodes();
        }

        /// <summary>
        /// Same shape as InitializeValue: it delegates to
        /// PropertyInstance_WithValue.DisplayXmlInGui and then reapplies the read-only state under
        /// the same two conditions.
        /// </summary>
        static
        public
        void

        DisplayXmlInGui(PropertyInstance propertyInstance)
        {
            if (propertyInstance is IPropertyInstance_WithValue)
            {
                PropertyInstance_WithValue.DisplayXmlInGui((IPropertyInstance_WithValue)propertyInstance);

                if (propertyInstance.IsControlDisplayed)
                {
                    if (propertyInstance is PropertyInstance_LabelAndControl)
                    {
                        ((PropertyInstance_LabelAndControl)propertyInstance).ApplyTheReadOnlyStateOfThePropertyReadOnlyManager();
                    }
                }
            }
        }

        /// <summary>
        /// Only item-list instances respond; each instance's own InitializeItemList decides where
        /// the items come from.
        /// </summary>
        static
        public
        void

        InitializeItemList(PropertyInstance propertyInstance)
        {
            if (propertyInstance is IPropertyInstance_WithValue_ItemList)
            {
                ((IPropertyInstance_WithValue_ItemList)propertyInstance).InitializeItemList();
            }
        }

        /// <summary>
        /// Returns early for instances without a control layout or with no layout built.
        /// </summary>
        static
        public
        void

        DeleteControl(PropertyInstance propertyInstance)
        {
            if (!(propertyInstance is PropertyInstance_WithControlLayout))
            {
                return; // ==========>
            }

            PropertyInstance_WithControlLayout propertyInstance_WithControlLayout

                = (PropertyInstance_WithControlLayout)propertyInstance;

            if (propertyInstance_WithControlLayout.PropertyControlLayoutInstance == null)
            {
                return;
            }

            // A new empty list is passed on each call, so nothing carries over between calls.
            propertyInstance_WithControlLayout

                .RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout
                (
                    new List<PropertyControlLayoutInstance>()
                );
        }

        /// <summary>
        /// Static form of the instance DeleteXmlAdapter, with the same null check and clearing.
        /// </summary>
        static
        public
        void

        DeleteXmlAdapter(PropertyInstance propertyInstance)
        {
            if (propertyInstance.PropertyXmlAdapterInstance == null)
            {
                return; // ==========>
            }

            propertyInstance.PropertyXmlAdapterInstance.Delete();
            propertyInstance.PropertyXmlAdapterInstance = null;
        }

        /// <summary>
        /// Calls the virtual method, so the most-derived override runs and the whole chain of field
        /// clearing happens.
        /// </summary>
        static
        public
        void

        DeleteRegistering(PropertyInstance propertyInstance)
        {
            propertyInstance.DeleteRegistering();
        }
        #endregion (Flow commands)

        /// <summary>
        /// Cache for Key; null until Key is first read.
        /// </summary>
        protected
        string

            key;

        /// <summary>
        /// Built once as ExtensionInstance.Key + '__' + Property.Code and then cached. For example,
        /// extension key 'X' and code 'Amount' give 'X__Amount'. A cached key still returns after
        /// DeleteRegistering, whereas a first read after it would dereference the cleared
        /// ExtensionInstance.
        /// </summary>
        public
        string

        Key
        {
            get
            {
                if (key == null)
                {
                    key = "";
                    key += ExtensionInstance.Key;
                    key += "__";
                    key += this.Property.Code;
                }

                return key;
            }
        }

        /// <summary>
        /// Appends the value in quotes for value-bearing instances other than grids, for example
        /// X__Amount = '12'. For instances whose Value getter reads from XML, calling ToString can
        /// trigger that read.
        /// </summary>
        public
        override
        string

        ToString()
        {
            string k = this.Key;

            if (this is IPropertyInstance_WithValue && !(this is PropertyInstance_Grid))
            {
                IPropertyInstance_WithValue propertyInstance_WithValue = (IPropertyInstance_WithValue)this;

                k += " = '" + propertyInstance_WithValue.Value + "'";
            }

            return k;
        }

        /// <summary>
        /// Tests the Property's runtime type against each known property class in turn and returns
        /// the first match, so if one listed class derives from another, the earlier test wins. A
        /// type that matches none throws NotImplementedException naming the property. A null
        /// property also matches none and then fails while that message is built.
        /// </summary>
        static
        public
        PropertyInstance

        New(ExtensionInstance extensionInstance, Property property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
        {
            if (property is Property_WithoutControl_WithoutValue)
            {
                return new PropertyInstance_WithoutControl_WithoutValue(extensionInstance, (Property_WithoutControl_WithoutValue)property, sharedInfoExtensionSubscribings);
            }

            if (property is Property_WithoutControl_String)
            {
                return new PropertyInstance_WithoutControl_String(extensionInstance, (Property_WithoutControl_String)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_Integer)
            {
                return new PropertyInstance_WithoutControl_Integer(extensionInstance, (Property_WithoutControl_Integer)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_Decimal)
            {
                return new PropertyInstance_WithoutControl_Decimal(extensionInstance, (Property_WithoutControl_Decimal)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_Date)
            {
                return new PropertyInstance_WithoutControl_Date(extensionInstance, (Property_WithoutControl_Date)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_Time)
            {
                return new PropertyInstance_WithoutControl_Time(extensionInstance, (Property_WithoutControl_Time)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_Boolean)
            {
                return new PropertyInstance_WithoutControl_Boolean(extensionInstance, (Property_WithoutControl_Boolean)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_ItemList_Constant)
            {
                return new PropertyInstance_WithoutControl_ItemList_Constant(extensionInstance, (Property_WithoutControl_ItemList_Constant)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_WithoutControl_ItemList_Variable)
            {
                return new PropertyInstance_WithoutControl_ItemList_Variable(extensionInstance, (Property_WithoutControl_ItemList_Variable)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_IndirectLayout)
            {
                return new PropertyInstance_IndirectLayout(extensionInstance, (Property_IndirectLayout)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_TextEdit_String)
            {
                return new PropertyInstance_TextEdit_String(extensionInstance, (Property_TextEdit_String)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_TextEdit_Integer)
            {
                return new PropertyInstance_TextEdit_Integer(extensionInstance, (Property_TextEdit_Integer)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_TextEdit_Decimal)
            {
                return new PropertyInstance_TextEdit_Decimal(extensionInstance, (Property_TextEdit_Decimal)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_DateEdit)
            {
                return new PropertyInstance_DateEdit(extensionInstance, (Property_DateEdit)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_TimeEdit)
            {
                return new PropertyInstance_TimeEdit(extensionInstance, (Property_TimeEdit)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_CheckBox)
            {
                return new PropertyInstance_CheckBox(extensionInstance, (Property_CheckBox)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_ComboBox_WithDisplayedItems_Constant)
            {
                return new PropertyInstance_ComboBox_WithDisplayedItems_Constant(extensionInstance, (Property_ComboBox_WithDisplayedItems_Constant)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_ComboBox_WithoutDisplayedItems_Constant)
            {
                return new PropertyInstance_ComboBox_WithoutDisplayedItems_Constant(extensionInstance, (Property_ComboBox_WithoutDisplayedItems_Constant)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_ComboBox_WithDisplayedItems_Variable)
            {
                return new PropertyInstance_ComboBox_WithDisplayedItems_Variable(extensionInstance, (Property_ComboBox_WithDisplayedItems_Variable)property, sharedInfoExtensionSubscribings);
            }

            if (property is Property_ComboBox_WithoutDisplayedItems_Variable)
            {
                return new PropertyInstance_ComboBox_WithoutDisplayedItems_Variable(extensionInstance, (Property_ComboBox_WithoutDisplayedItems_Variable)property, sharedInfoExtensionSubscribings);
            }

            if (property is Property_Button)
            {
                return new PropertyInstance_Button(extensionInstance, (Property_Button)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_DropDownButton)
            {
                return new PropertyInstance_DropDownButton(extensionInstance, (Property_DropDownButton)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_ErrorMessage)
            {
                return new PropertyInstance_ErrorMessage(extensionInstance, (Property_ErrorMessage)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_Grid)
            {
                return new PropertyInstance_Grid(extensionInstance, (Property_Grid)property, sharedInfoExtensionSubscribings);;
            }

            if (property is Property_DataTable)
            {
                return new PropertyInstance_DataTable(extensionInstance, (Property_DataTable)property, sharedInfoExtensionSubscribings); ;
            }

            if (property is Property_CheckedComboBoxEdit)
            {
                return new PropertyInstance_CheckedComboBoxEdit(extensionInstance, (Property_CheckedComboBoxEdit)property, sharedInfoExtensionSubscribings); ;
            }

            throw new NotImplementedException("Unable to identify the type of Property of '" + property.ToString() + "'.");
        }
    }
}
