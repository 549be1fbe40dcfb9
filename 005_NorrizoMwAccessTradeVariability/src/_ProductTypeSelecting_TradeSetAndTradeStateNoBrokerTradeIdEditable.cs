namespace Norrizo.MwAccess.TradeVariability
{
using System;
using Norrizo.MwAccess.MwAccessCommon;

    // Class Declaration : enclosing class is a ...
    public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable : MonoInheritingModeSupplementExtensionOptional
    {
        // Variable Declaration : link to every enclosing instance
        public _ProductTypeSelecting_TradeSetAndTradeState _ProductTypeSelecting_TradeSetAndTradeState;

        // Variable building : main components
        public Property_Button BrokerTradeIdGenerator;
        /// <summary>
        /// The value is mapped twice: inserted as the first child of the swbml header as
        /// swbBrokerTradeId, and written to XML/BrokerTradeId in the Info document.
        /// </summary>
        public Property_TextEdit_String BrokerTradeId;

        /// <summary>
        /// Directly call with XmlToOpenact.LoadExtensions(RuleSet).
        /// </summary>
        /// <param name="ruleSet">RuleSet instance where the extension will be added.</param>
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable(RuleSet ruleSet)
        : base(
            ruleSet,                                                                            // 1 : ActivationRuleSet 
            "ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable",                // 3 : unique string
            ruleSet._ProductTypeSelecting_TradeSetAndTradeState,                                        // 5 : Extension*s Customizable Enclosing Instance
            "NoBrokerTradeIdEditable")
        {
            // SetVariable : link to every enclosing instance
            _ProductTypeSelecting_TradeSetAndTradeState = ruleSet._ProductTypeSelecting_TradeSetAndTradeState;

            // Set referencing in the enclosing instances
            _ProductTypeSelecting_TradeSetAndTradeState._NoBrokerTradeIdEditable = this;

            // SetVariable : main components
            BrokerTradeIdGenerator = new Property_Button(
                this,
                "BrokerTradeIdGenerator",
                "Generate id",
                new PropertyControlLayout_TopOfThe2ndColumn(
                    _ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.TradeState));
            // Laid out directly under the generator button, so the button keeps its place at the
            // top of the second column and the text field follows it.
            BrokerTradeId = new Property_TextEdit_String(
                this,
                "BrokerTradeId",
                "Broker Trade Id",
                new PropertyXmlAdapter (
                    new XmlAdaptingInfo_InsertAsFirst (
                        TypeOfXmlDocument.Swbml,
                        _ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.swbHeader,
                        "swbBrokerTradeId",
                        new XmlValueExtractor_NodeValue()),
                    new XmlAdaptingInfo_WithXPath (
                        TypeOfXmlDocument.Info,
                        "XML/BrokerTradeId")),
                new PropertyControlLayout_RelativeToUp(BrokerTradeIdGenerator),
                ruleSet.ColumnName_BrokerTradeId,
                false,
                IsValuePropagatedToTradeSetLegs.False);
        }
    }


    // Class Declaration : class enclosing every brother
    public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ : TypedExtensionInstance
    {
        // Variable declaration : link to every enclosing and brother instance
        public _ProductTypeSelecting_TradeSetAndTradeState_ _ProductTypeSelecting_TradeSetAndTradeState_;

        /// <summary>
        /// Holds the rule-set-level extension that this instance and its two properties read their
        /// definitions from.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable TypedExtension;

        // Variable declaration : main components, work in the GUI
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeIdGenerator BrokerTradeIdGenerator;

        // Variable declaration : main components, work in the XML
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeId BrokerTradeId;

        /// <summary>
        /// Registers itself on the enclosing instance before creating its properties, because both
        /// property constructors reach the extension definition through TypedExtension.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_(
            _ProductTypeSelecting_TradeSetAndTradeState_ _productTypeSelecting_TradeSetAndTradeState_)
         : base (
            _productTypeSelecting_TradeSetAndTradeState_,           // Enclosing managed extension typed instance
            _productTypeSelecting_TradeSetAndTradeState_.RuleSet._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable)     // Contributing extension
        {
            // SetVariable : link to every enclosing and brother instance
            _ProductTypeSelecting_TradeSetAndTradeState_ = _productTypeSelecting_TradeSetAndTradeState_;

            // Set referencing in the enclosing instance
            _ProductTypeSelecting_TradeSetAndTradeState_._NoBrokerTradeIdEditable_ = this;

            // Seting up the typed extension, and setting the EnclosingManagedModeTypedExtension
            TypedExtension = RuleSet._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable;

            // SetVariables : instanciation of the main components
            BrokerTradeIdGenerator = new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeIdGenerator(this);
            // The generator is created first; the text property it writes to on click must exist
            // by the time the screen can raise a click.
            BrokerTradeId = new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeId(this);
        }


        /// <summary>
        /// The enclosing TradeSetAndTradeState instance is built first, because this constructor
        /// reads _productTypeSelecting._TradeSetAndTradeState_ and would get nothing without it.
        /// </summary>
        public static void Build (_ProductTypeSelecting_ _productTypeSelecting_)
        {
            new _ProductTypeSelecting_TradeSetAndTradeState_ (_productTypeSelecting_);
            new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ (_productTypeSelecting_._TradeSetAndTradeState_);
        }


        /// <summary>
        /// Tears down in reverse of Build: properties, then links, then the base, and last the
        /// enclosing instance, which Build created alongside this one.
        /// </summary>
        public override void Delete()
        {
            // Deleting the variables

            _ProductTypeSelecting_TradeSetAndTradeState_ EnclosingInstance_ProductTypeSelecting_TradeSetAndTradeState_ = _ProductTypeSelecting_TradeSetAndTradeState_;

            // Deleting the main components BEFORE the other variables used by the Behaviors
            BrokerTradeId.Delete();
            // The text property is deleted before the generator, so the generator is never left
            // referring to a property that has already gone.
            BrokerTradeId = null;
            BrokerTradeIdGenerator.Delete();
            BrokerTradeIdGenerator = null;

            // Deleting the other variables
            TypedExtension = null;                                                                  // the variable named TypedExtension can have only one definition !!!
            // Clearing the back reference leaves the enclosing instance without a pointer to a
            // deleted extension.
            _ProductTypeSelecting_TradeSetAndTradeState_._NoBrokerTradeIdEditable_ = null;                  // So, there is an unique reference on this extension
            _ProductTypeSelecting_TradeSetAndTradeState_ = null;


            // Final
            base.Delete();
            // The enclosing instance was saved to a local variable beforehand, since the field is
            // already null at this point.
            EnclosingInstance_ProductTypeSelecting_TradeSetAndTradeState_.Delete();
        }
    }

    // Class Declaration : link to each cardinality in the swbml
    public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeIdGenerator : TypedPropertyInstance_Button
    {
        // Variable declaration : link to both enclosing the custom extension and the generated extension
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_;

        /// <summary>
        /// A button has no XML value of its own; it only acts on the BrokerTradeId property of the
        /// same enclosing instance.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeIdGenerator(
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ _productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_)
            : base(_productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_,
                   _productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_.TypedExtension.BrokerTradeIdGenerator) // Extension of Cadinality.InstanceCount == 0
        {
            // SetVariable : link to both enclosing the custom extension and the generated extension
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ = _productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_;
        }

        /// <summary>
        /// Drops the link to the enclosing instance so a late click cannot reach a half-deleted
        /// extension.
        /// </summary>
        public override void Delete()
        {
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ = null;

            base.Delete();
        }

        /// <summary>
        /// Assigning Value here goes through the property, so the new id reaches both XML
        /// documents.
        /// </summary>
        public override void Click() => _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_.BrokerTradeId.Value = NewBrokerTradeId();

        /// <summary>
        /// The id is three upper-case letters from the user name, padded with 'x' so short names
        /// still work, then the date, then a new id. For example, user "al" gives "ALX.240315."
        /// followed by the value of Tools.GetNewId().
        /// </summary>
        public static string NewBrokerTradeId()
            => System.Environment.UserName.PadRight(5, 'x').Substring(0, 3).ToUpper() + "." + DateTime.Now.ToString("yyMMdd") + "." +
                Tools.GetNewId();
    }


    /// <summary>
    /// Editing this value in the screen also copies it to both party-level broker trade ids.
    /// </summary>
    public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeId : TypedPropertyInstance_String
    {
        // Variable declaration : link to both enclosing the custom extension and the generated extension
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_;

        /// <summary>
        /// Same link pattern as the generator: it keeps the enclosing instance so ValueChanged can
        /// reach the product selector.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeId(
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ _productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_)
            : base(_productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_,
                   _productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_.TypedExtension.BrokerTradeId) // Extension of Cadinality.InstanceCount == 0
        {
            // SetVariable : link to both enclosing the custom extension and the generated extension
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ = _productTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_;
        }

        /// <summary>
        /// Clears the link before the base teardown, so a change event raised during deletion
        /// cannot write to the parties.
        /// </summary>
        public override void Delete()
        {
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ = null;

            base.Delete();
        }

        /// <summary>
        /// Party A and Party B always receive the same value; a null value is copied to both as it
        /// stands.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_._ProductTypeSelecting_TradeSetAndTradeState_._ProductTypeSelecting_.BrokerTradeId_PartyA.Value = Value;
            _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_._ProductTypeSelecting_TradeSetAndTradeState_._ProductTypeSelecting_.BrokerTradeId_PartyB.Value = Value;
        }
    }
}
