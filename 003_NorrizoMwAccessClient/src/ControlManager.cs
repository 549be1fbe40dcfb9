using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Holds one value of a trade set: it is read from and written to the node at XPath of the
    /// trade set's Info XML, shown through a ControlWrapper while its trade set is the focused
    /// one, and runs the business hooks of the derived class when it changes.
    /// </summary>
    public abstract class ControlManager : IDisposable
    {
        public TradeSetManager TradeSetManager;
        protected MainForm mainForm;
        public readonly String XPath;
        public readonly PropertyIdentification PropertyIdentification;
        protected ControlWrapper controlWrapper;
        protected Object value;

        /// <summary>
        /// Cleared by a caller around a value it sets from another manager's logic, so that the
        /// business hooks of this one are not run a second time.
        /// </summary>
        public Boolean PerformsBusinessLogic = true;

        /// <summary>
        /// Set by the managers that check their value against the other ones (MasterAgreement).
        /// </summary>
        public Boolean HasError;

        protected ControlManager(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
        {
            this.TradeSetManager = tradeSetManager;
            this.mainForm = tradeSetManager.MainForm;
            this.XPath = xPath;
            this.PropertyIdentification = propertyIdentification;
            this.controlWrapper = controlWrapper;
        }

        public Object Value
        {
            get { return value; }
        }

        public String ValueString
        {
            get
            {
                if (value == null)
                    return null;
                return value as String ?? Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        public Boolean Visible
        {
            get { return controlWrapper != null && controlWrapper.Visible; }
            set { if (controlWrapper != null) controlWrapper.Visible = value; }
        }

        public Boolean ReadOnly
        {
            get { return controlWrapper != null && controlWrapper.ReadOnly; }
            set { if (controlWrapper != null) controlWrapper.ReadOnly = value; }
        }

        protected abstract String convertValueToXmlNodeInnerText(Object value);

        protected abstract Object convertXmlNodeInnerTextToValue(String xmlNodeInnerText);

        /// <summary>
        /// Loads the value stored at XPath, then runs the business hook (the derived classes
        /// skip what must not run while TradeSetManager.Initializing). A manager without XPath
        /// keeps the value other managers gave it.
        /// </summary>
        public virtual void Initialize()
        {
            if (XPath == null)
                return;

            XmlNode xmlNode = TradeSetManager.TradeSetPackage.Info.SelectSingleNode(XPath);
            value = xmlNode == null ? null : convertXmlNodeInnerTextToValue(xmlNode.InnerText);

            if (PerformsBusinessLogic)
                businessLogic_after();
        }

        /// <summary>
        /// Returning true refuses the new value (the editor keeps the old one).
        /// </summary>
        public virtual Boolean BusinessLogic_Before(Object oldValue, Object newValue)
        {
            return false;
        }

        /// <summary>False where businessLogic_after gives the value to the legs itself.</summary>
        protected virtual bool IsGivenToTheLegs { get { return true; } }

        protected virtual void businessLogic_after()
        {
        }

        protected virtual void items_compute()
        {
        }

        /// <summary>
        /// Stores the value, writes it to the Info XML, gives it to the property of the set's legs
        /// that PropertyIdentification names, and runs the business hook.
        /// isChangedByUser tells a value typed in the editor from one set by the code.
        /// </summary>
        public void Set_Xml_Propagate_BusinessLogic(Object newValue, Boolean isChangedByUser)
        {
            value = newValue;

            if (XPath != null)
            {
                XmlNode xmlNode = TradeSetManager.TradeSetPackage.Info.SelectSingleNode(XPath);
                if (xmlNode != null)
                    xmlNode.InnerText = convertValueToXmlNodeInnerText(value);
            }

            if (PropertyIdentification != null && !TradeSetManager.Initializing && IsGivenToTheLegs)
                TradeSetManager.UpdatePropertyInstanceValuesOfChildTrades(PropertyIdentification, value, true);

            if (PerformsBusinessLogic)
                businessLogic_after();
        }

        /// <summary>
        /// As Set_Xml_Propagate_BusinessLogic, and shows the value in the editor when the editor
        /// is bound to this manager's trade set.
        /// </summary>
        public void Set_Xml_Propagate_BusinessLogic_Gui(Object newValue)
        {
            value = newValue;
            controlWrapper?.SetValue(this);
            Set_Xml_Propagate_BusinessLogic(newValue, false);
        }

        public virtual void Dispose()
        {
            value = null;
            controlWrapper = null;
            mainForm = null;
        }

        public override String ToString()
        {
            return GetType().Name + "=" + ValueString;
        }
    }

    /// <summary>
    /// A text value. An empty node reads as null unless the manager is built with
    /// isEmptyStringXmlNodeInnerTextConvertedToNullValue = false.
    /// </summary>
    public class ControlManagerString : ControlManager
    {
        private readonly Boolean isEmptyStringXmlNodeInnerTextConvertedToNullValue;

        public ControlManagerString(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
            : this(tradeSetManager, xPath, propertyIdentification, controlWrapper, true) { }

        public ControlManagerString(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper,
            Boolean isEmptyStringXmlNodeInnerTextConvertedToNullValue)
            : base(tradeSetManager, xPath, propertyIdentification, controlWrapper)
        {
            this.isEmptyStringXmlNodeInnerTextConvertedToNullValue = isEmptyStringXmlNodeInnerTextConvertedToNullValue;
        }

        protected override String convertValueToXmlNodeInnerText(Object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected override Object convertXmlNodeInnerTextToValue(String xmlNodeInnerText)
        {
            if (xmlNodeInnerText == "" && isEmptyStringXmlNodeInnerTextConvertedToNullValue)
                return null;
            return xmlNodeInnerText;
        }
    }

    /// <summary>
    /// A text value chosen in a list that depends on other values of the trade set: the derived
    /// class fills items in items_compute; Items_Compute_Gui also refreshes the editor's list.
    /// </summary>
    public class ControlManagerStringWithList : ControlManagerString
    {
        protected String[] items = new String[0];

        public ControlManagerStringWithList(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
            : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        public String[] Items
        {
            get { return items; }
        }

        public override void Initialize()
        {
            items_compute();
            base.Initialize();
        }

        public void Items_Compute_Gui()
        {
            items_compute();
            (controlWrapper as ControlWrapperComboBoxEditWithVariableItemList)?.SetItems(this);
        }

        /// <summary>
        /// A list of exactly one item selects it.
        /// </summary>
        public void Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui()
        {
            if (items != null && items.Length == 1 && !Equals(items[0], value))
                Set_Xml_Propagate_BusinessLogic_Gui(items[0]);
        }

        public override void Dispose()
        {
            items = null;
            base.Dispose();
        }
    }

    /// <summary>
    /// Several items checked in a list (the recipients); the value is the items' text form.
    /// </summary>
    public class ControlManagerCheckedComboBoxEdit : ControlManagerString
    {
        protected List<PropertyInstance_CheckedComboBoxEditItem> items = new List<PropertyInstance_CheckedComboBoxEditItem>();

        public ControlManagerCheckedComboBoxEdit(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, ControlWrapperCheckedComboBoxEdit controlWrapper)
            : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        public List<PropertyInstance_CheckedComboBoxEditItem> Items
        {
            get { return items; }
        }

        public override void Initialize()
        {
            items_compute();
            base.Initialize();
        }

        public void Items_Compute_Gui()
        {
            items_compute();
            (controlWrapper as ControlWrapperCheckedComboBoxEdit)?.SetItems(this);
        }

        /// <summary>
        /// A list of exactly one item checks it.
        /// </summary>
        public void Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui()
        {
            if (items == null || items.Count != 1)
                return;
            Object onlyItemValue = PropertyInstance_CheckedComboBoxEditItem.ConvertItemListToValue(items);
            if (!Equals(onlyItemValue, value))
                Set_Xml_Propagate_BusinessLogic_Gui(onlyItemValue);
        }

        public override void Dispose()
        {
            items = null;
            base.Dispose();
        }
    }
}
