/*
 * Implements value storage for property instances that have a value but no control, plus five
 * concrete kinds: string, integer, decimal, date and time. The abstract class keeps the value as a
 * string. It loads that string lazily from the XML adapter until the value is marked as
 * initialized from XML, and routes public writes through PropertyInstance_WithValue.SetValue. Each
 * concrete class hides Property with its own narrower field and exposes its typed property
 * instance under a typed TypedPropertyInstance. Every kind except the string one also offers a
 * typed value accessor backed by a matching static helper. DeleteRegistering runs from the
 * most-derived class upward, with each level clearing its own fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public

    abstract
    class

    PropertyInstance_WithoutControl_WithValue
    :
    PropertyInstance_WithoutControl,
    IPropertyInstance_WithValue
    {
        /// <summary>
        /// The interface view returns this class's Property field, not the narrower one a subclass
        /// declares; the constructors set all of them to the same object.
        /// </summary>
        IProperty_WithValue IPropertyInstance_WithValue.Property
        {
            get
            {
                return Property;
            }
        }


        /// <summary>
        /// Hides the inherited Property field; it is set here and cleared in DeleteRegistering.
        /// </summary>
        public Property_WithoutControl_WithValue Property;


        public
        PropertyInstance_WithoutControl_WithValue

        (
            ExtensionInstance extensionInstance,

            Property_WithoutControl_WithValue property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;

            // Inside a base constructor the runtime type is already the most-derived class, so
            // these checks see the concrete subclass. Item-list instances start with no value,
            // booleans start with 'false', and all others start with an empty string.
            if (this is PropertyInstance_WithoutControl_ItemList)
            {
                value = null;
            }
            else if (this is PropertyInstance_WithoutControl_Boolean)
            {
                value = "false";
            }
            else
            {
                value = "";
            }
        }

        public
        override
        void

        DeleteRegistering()
        {
            // Fields are cleared before the base call; the base can still remove the registration
            // using its own Property field.
            value = null;

            this.Property = null;

            base.DeleteRegistering();
        }

        #region --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_WithValue'--

        /// <summary>
        /// Backing string for every typed value; the typed accessors in the subclasses go through
        /// static helpers rather than reading this field.
        /// </summary>
        private string value;

        public
        string

        Value
        {
            get
            {
                // While HasValueBeenInitializedFromXml is false and the adapter has type
                // instances, each read refreshes the backing field from ReadValue. This getter
                // never sets the flag, so the refresh repeats until the flag becomes true. Without
                // an adapter, or before its type instances are built, the stored value is returned
                // as it is.
                if (!this.HasValueBeenInitializedFromXml && this.PropertyXmlAdapterInstance != null && this.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.Count != 0)
                {
                    value = PropertyXmlAdapterInstance.ReadValue();
                }

                return value;
            }
            set
            {
                // The setter does not write the field itself; storage goes through
                // PropertyInstance_WithValue.SetValue, with false as its third argument.
                PropertyInstance_WithValue.SetValue(this, value, false);
            }
        }

        /// <summary>
        /// Raw write of the backing field, reachable only through the interface, with no checks and
        /// no change to the XML flag.
        /// </summary>
        void

        IPropertyInstance_WithValue.SetValue(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Marks that the value has been loaded from XML; while it is false, reading Value may
        /// reread the adapter.
        /// </summary>
        private bool hasValueBeenInitializedFromXml;

        public
        bool

        HasValueBeenInitializedFromXml
        {
            get
            {
                return hasValueBeenInitializedFromXml;
            }
            set
            {
                hasValueBeenInitializedFromXml = value;
            }
        }

        /// <summary>
        /// Subclasses hide this with a typed property, and both return the same field through the
        /// getTypedPropertyInstance_WithValue override.
        /// </summary>
        public
        TypedPropertyInstance_WithValue

        TypedPropertyInstance
        {
            get
            {
                return getTypedPropertyInstance_WithValue();
            }
        }

        /// <summary>
        /// Each subclass returns its own typed field, which is null until that subclass's
        /// TypedPropertyInstance setter is called.
        /// </summary>
        protected
        abstract
        TypedPropertyInstance_WithValue

        getTypedPropertyInstance_WithValue();
        #endregion --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_WithValue'--
    }

    // ===========================================================-

    public

    class

    PropertyInstance_WithoutControl_String
    :
    PropertyInstance_WithoutControl_WithValue,

    IPropertyInstance_WithValue_String
    {
        /// <summary>
        /// String variant: it hides Property with the string property type and has no typed
        /// accessor, so its value is read and written only through the inherited string Value.
        /// </summary>
        public Property_WithoutControl_String Property;

        public
        PropertyInstance_WithoutControl_String
        
        (
            ExtensionInstance extensionInstance,

            Property_WithoutControl_String property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public
        override
        void

        DeleteRegistering()
        {
            // Each subclass nulls its own Property and then continues up the chain to the base,
            // which unregisters.
            this.Property = null;

            base.DeleteRegistering();
        }

        TypedPropertyInstance_String

            typedPropertyInstance;

        public

        TypedPropertyInstance_String

        TypedPropertyInstance
        {
            get
            {
                return typedPropertyInstance;
            }
            set
            {
                typedPropertyInstance = value;
            }
        }

        protected
        override
        TypedPropertyInstance_WithValue

        getTypedPropertyInstance_WithValue()
        {
            // Returns the same field as the typed TypedPropertyInstance, so both views always
            // agree.
            return typedPropertyInstance;
        }
    }

    // ===========================================================-

    public

    class

    PropertyInstance_WithoutControl_Integer
    :
    PropertyInstance_WithoutControl_WithValue,

    IPropertyInstance_WithValue_Integer
    {
        /// <summary>
        /// Integer variant: ValueInteger presents the string value as a nullable long through
        /// PropertyInstance_WithValue_Integer.
        /// </summary>
        public Property_WithoutControl_Integer Property;

        public
        PropertyInstance_WithoutControl_Integer

        (
            ExtensionInstance extensionInstance,

            Property_WithoutControl_Integer property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public
        override
        void

        DeleteRegistering()
        {
            this.Property = null;

            base.DeleteRegistering();
        }

        TypedPropertyInstance_Integer

            typedPropertyInstance;

        #region --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Integer'--

        /// <summary>
        /// Conversion between long? and the stored string is done entirely by the static helper, in
        /// both directions.
        /// </summary>
        public
        long?

        ValueInteger
        {
            get
            {
                return PropertyInstance_WithValue_Integer.GetValue(this);
            }
            set
            {
                PropertyInstance_WithValue_Integer.SetValue(this, value);
            }
        }

        public

        TypedPropertyInstance_Integer

        TypedPropertyInstance
        {
            get
            {
                return typedPropertyInstance;
            }
            set
            {
                typedPropertyInstance = value;
            }
        }

        /// <summary>
        /// Same field as the typed property above, so the base and typed views return one object.
        /// </summary>
        protected
        override
        TypedPropertyInstance_WithValue

        getTypedPropertyInstance_WithValue()
        {
            return typedPropertyInstance;
        }
        #endregion --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Integer'--
    }

    // ===========================================================-

    public

    class

    PropertyInstance_WithoutControl_Decimal
    :
    PropertyInstance_WithoutControl_WithValue,

    IPropertyInstance_WithValue_Decimal
    {
        /// <summary>
        /// Decimal variant, with decimal? access through PropertyInstance_WithValue_Decimal.
        /// </summary>
        public Property_WithoutControl_Decimal Property;

        public
        PropertyInstance_WithoutControl_Decimal

        (
            ExtensionInstance extensionInstance,

            Property_WithoutControl_Decimal property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public
        override
        void

        DeleteRegistering()
        {
            this.Property = null;

            base.DeleteRegistering();
        }

        TypedPropertyInstance_Decimal

            typedPropertyInstance;

        #region --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Decimal'--

        public
        decimal?

        ValueDecimal
        {
            get
            {
                return PropertyInstance_WithValue_Decimal.GetValue(this);
            }
            set
            {
                PropertyInstance_WithValue_Decimal.SetValue(this, value);
            }
        }

        public

        TypedPropertyInstance_Decimal

        TypedPropertyInstance
        {
            get
            {
                return typedPropertyInstance;
            }
            set
            {
                typedPropertyInstance = value;
            }
        }

        protected
        override
        TypedPropertyInstance_WithValue

        getTypedPropertyInstance_WithValue()
        {
            return typedPropertyInstance;
        }
        #endregion --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Decimal'--
    }

    // ===========================================================-

    public

    class

    PropertyInstance_WithoutControl_Date
    :
    PropertyInstance_WithoutControl_WithValue,

    IPropertyInstance_WithValue_Date
    {
        /// <summary>
        /// Date variant, with DateTime? access through PropertyInstance_WithValue_Date.
        /// </summary>
        public Property_WithoutControl_Date Property;

        public
        PropertyInstance_WithoutControl_Date

        (
            ExtensionInstance extensionInstance,

            Property_WithoutControl_Date property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public
        override
        void

        DeleteRegistering()
        {
            this.Property = null;

            base.DeleteRegistering();
        }

        TypedPropertyInstance_Date

            typedPropertyInstance;

        #region --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Date'--

        public
        DateTime?

        ValueDate
        {
            get
            {
                return PropertyInstance_WithValue_Date.GetValue(this);
            }
            set
            {
                PropertyInstance_WithValue_Date.SetValue(this, value);
            }
        }

        public

        TypedPropertyInstance_Date

        TypedPropertyInstance
        {
            get
            {
                return typedPropertyInstance;
            }
            set
            {
                typedPropertyInstance = value;
            }
        }

        protected
        override
        TypedPropertyInstance_WithValue

        getTypedPropertyInstance_WithValue()
        {
            return typedPropertyInstance;
        }
        #endregion --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Date'--
    }

    // ===========================================================-

    public

    class

    PropertyInstance_WithoutControl_Time
    :
    PropertyInstance_WithoutControl_WithValue,

    IPropertyInstance_WithValue_Time
    {
        /// <summary>
        /// Time variant: it also uses DateTime?, but converts through
        /// PropertyInstance_WithValue_Time instead of the date helper.
        /// </summary>
        public Property_WithoutControl_Time Property;

        public
        PropertyInstance_WithoutControl_Time

        (
            ExtensionInstance extensionInstance,

            Property_WithoutControl_Time property,

            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings
        )
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public
        override
        void

        DeleteRegistering()
        {
            this.Property = null;

            base.DeleteRegistering();
        }

        TypedPropertyInstance_Time

            typedPropertyInstance;

        #region --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Time'--

        public
        DateTime?

        ValueTime
        {
            get
            {
                return PropertyInstance_WithValue_Time.GetValue(this);
            }
            set
            {
                PropertyInstance_WithValue_Time.SetValue(this, value);
            }
        }

        public

        TypedPropertyInstance_Time

        TypedPropertyInstance
        {
            get
            {
                return typedPropertyInstance;
            }
            set
            {
                typedPropertyInstance = value;
            }
        }

        protected
        override
        TypedPropertyInstance_WithValue

        getTypedPropertyInstance_WithValue()
        {
            return typedPropertyInstance;
        }
        #endregion --COMMON PART FOR PROPERTIES OF TYPE 'WithoutControl_Time'--
    }
}
