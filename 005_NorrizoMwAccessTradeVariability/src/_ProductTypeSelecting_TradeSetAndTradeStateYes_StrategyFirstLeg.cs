namespace Norrizo.MwAccess.TradeVariability
{
using Norrizo.MwAccess.MwAccessCommon;

    // Class Declaration : enclosing class is a ...
    public class _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg : BaseSupplementExtensionOptional
    {
        // Variable Declaration : link to every enclosing instance
        public _ProductTypeSelecting_TradeSetAndTradeStateYes _ProductTypeSelecting_TradeSetYes;

        // Variable building : main components
        public Property_TextEdit_String StrategyComment;

        /// <summary>
        /// Directly call with XmlToOpenact.LoadExtensions(RuleSet).
        /// </summary>
        /// <param name="ruleSet">RuleSet instance where the extension will be added.</param>
        public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg(RuleSet ruleSet)
        : base(
            ruleSet,                                                                            // 1 : ActivationRuleSet 
            "ProductTypeSelecting_TradeSetYes_StrategyFirstLeg",                // 3 : unique string
            ruleSet._ProductTypeSelecting_TradeSetAndTradeStateYes,                                        // 5 : Extension*s Customizable Enclosing Instance
            "StrategyFirstLeg",
            ruleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.IsStrategyFirstLeg)
        {
            // SetVariable : link to every enclosing instance
            _ProductTypeSelecting_TradeSetYes = ruleSet._ProductTypeSelecting_TradeSetAndTradeStateYes;

            // Set referencing in the enclosing instances
            _ProductTypeSelecting_TradeSetYes._StrategyFirstLeg = this;

            // SetVariable : main components
            StrategyComment = new Property_TextEdit_String(
                this,
                "StrategyComment",
                "Strategy Comment",
                new PropertyXmlAdapter (
                    new XmlAdaptingInfo_AfterSibling (
                        TypeOfXmlDocument.Swbml,
                        ruleSet._ProductTypeSelecting.swbHeader,
                        "swbStrategyComment",
                        _ProductTypeSelecting_TradeSetYes.BrokerLegId,
                        new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(_ProductTypeSelecting_TradeSetYes.BrokerLegId),
                IsValuePropagatedToTradeSetLegs.False);
        }
    }


    // Class Declaration : class enclosing every brother
    public class _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg_ : TypedExtensionInstance
    {
        // Variable declaration : link to every enclosing and brother instance
        public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _ProductTypeSelecting_TradeSetYes_;

        /// <summary>
        /// Holds the rule-set-level StrategyFirstLeg extension that this instance and its property
        /// read their definition from.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg TypedExtension;

        // Variable declaration : main components, work in the GUI
        public _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg__StrategyComment StrategyComment;

        /// <summary>
        /// Only active when the enclosing extension's IsStrategyFirstLeg selector enables it, as
        /// passed to the base constructor of the definition.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg_(
            _ProductTypeSelecting_TradeSetAndTradeStateYes_ _productTypeSelecting_TradeSetYes_)
         : base (
            _productTypeSelecting_TradeSetYes_,           // Enclosing managed extension typed instance
            _productTypeSelecting_TradeSetYes_.RuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg)     // Contributing extension
        {
            // SetVariable : link to every enclosing and brother instance
            _ProductTypeSelecting_TradeSetYes_ = _productTypeSelecting_TradeSetYes_;

            // Set referencing in the enclosing instance
            _ProductTypeSelecting_TradeSetYes_._StrategyFirstLeg_ = this;

            // Seting up the typed extension, and setting the EnclosingManagedModeTypedExtension
            TypedExtension = RuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg;

            // SetVariables : instanciation of the main components
            StrategyComment = new _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg__StrategyComment(this);
        }


        /// <summary>
        /// Unlike the broker id extension, this does not delete its enclosing instance; only this
        /// optional child is torn down.
        /// </summary>
        public override void Delete()
        {
            // Deleting the variables

            // Deleting the main components BEFORE the other variables used by the Behaviors
            StrategyComment.Delete();
            // The property is deleted before the links are cleared, because its own deletion may
            // still need to go through the enclosing instance.
            StrategyComment = null;

            // Deleting the other variables
            TypedExtension = null;                                                                  // the variable named TypedExtension can have only one definition !!!
            // Clearing the back reference lets the enclosing instance see that the option is off.
            _ProductTypeSelecting_TradeSetYes_._StrategyFirstLeg_ = null;                  // So, there is an unique reference on this extension
            // Cleared last, after the back reference, which still needed this field to reach the
            // enclosing instance.
            _ProductTypeSelecting_TradeSetYes_ = null;


            // Final
            base.Delete();
        }
    }


    /// <summary>
    /// Written into the swbml header as swbStrategyComment, placed after the BrokerLegId sibling
    /// and laid out below that field on the screen.
    /// </summary>
    public class _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg__StrategyComment : TypedPropertyInstance_String
    {
        // Variable declaration : link to both enclosing the custom extension and the generated extension
        public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg_ _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg_;

        /// <summary>
        /// Reads its definition from the StrategyComment property of the typed extension, so
        /// TypedExtension must be set before this is constructed.
        /// </summary>
        public _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg__StrategyComment(
            _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg_ _productTypeSelecting_TradeSetYes_StrategyFirstLeg_)
            : base(_productTypeSelecting_TradeSetYes_StrategyFirstLeg_,
                   _productTypeSelecting_TradeSetYes_StrategyFirstLeg_.TypedExtension.StrategyComment) // Extension of Cadinality.InstanceCount == 0
        {
            // SetVariable : link to both enclosing the custom extension and the generated extension
            _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg_ = _productTypeSelecting_TradeSetYes_StrategyFirstLeg_;
        }

        /// <summary>
        /// Drops the link back to the enclosing instance before the base teardown.
        /// </summary>
        public override void Delete()
        {
            _ProductTypeSelecting_TradeSetYes_StrategyFirstLeg_ = null;

            // The base teardown runs last, once the link is cleared.
            base.Delete();
        }
    }
}
