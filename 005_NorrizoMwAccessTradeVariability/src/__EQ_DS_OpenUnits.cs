using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // ----------------------------------------------------------------------------------------------------------
    // Brief description of the '__EQ_DS_OpenUnits' extension
    // ----------------------------------------------------------------------------------------------------------
    //
    // '(BaseInfo._EQ_DS_OpenUnits)__EQ_DS_OpenUnits' is a child extension of '(BaseInfo._EQ_DS)__EQ_DS'.
    // It handles the 'openUnits' XML node written under the single underlyer of the dividend leg.
    //
    // '_EQ_DS_OpenUnits' is an equity template where the underlyer is a single, i.e. there is only
    // one underlyer child XML node ('singleUnderlyer').

    public class __EQ_DS_OpenUnits : ChildBaseSharedInfoExtension
    {
        public __EQ_DS __EQ_DS;

        // This is a simple Readonly Property to perform Xpath queries on the XML document.
        // 'singleUnderlyer' XML node is a special feature of the '(BaseInfo._EQ_DS_OpenUnits)__EQ_DS_OpenUnits' base template.
        // It aims at handling a single underlyer, it cannot concentrate a basket definition..

        public Property_WithoutControl_WithoutValue singleUnderlyer_XmlOnly_ReadOnly;
        public Property_WithoutControl_Integer XmlValue_WriteOnly;

        /// <summary>
        /// Builds the XML wiring for the 'openUnits' value. The read-only locator must exist first,
        /// because the write-only property appends its node under the node that the locator finds.
        /// </summary>
        public __EQ_DS_OpenUnits(RuleSet ruleSet)
            : base(ruleSet, "EQ_DS_OpenUnits", ruleSet.__EQ_DS, "OpenUnits")
        {
            __EQ_DS = ruleSet.__EQ_DS;

            // This XPath points only at the 'singleUnderlyer' node of the dividend leg. A trade
            // without that node gives no anchor for 'openUnits'.
            singleUnderlyer_XmlOnly_ReadOnly = new Property_WithoutControl_WithoutValue(this, "singleUnderlyer_XmlOnly_ReadOnly",
                new PropertyXmlAdapter (
                    new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/" +
                "dividendSwapTransactionSupplement/dividendLeg/underlyer/singleUnderlyer", true)));

            // 'openUnits' is appended as the last child of 'singleUnderlyer'. The value is not
            // propagated to the other legs of a trade set.
            XmlValue_WriteOnly = new Property_WithoutControl_Integer(this, "XmlValue_WriteOnly", 
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AppendAsLast (TypeOfXmlDocument.Swbml, singleUnderlyer_XmlOnly_ReadOnly,
                        "openUnits", new XmlValueExtractor_NodeValue())),
                IsValuePropagatedToTradeSetLegs.False);
        }

    }

    // ------------------------------------------------
    // Extension new classes to be used within the GUI
    // ------------------------------------------------

    public class __EQ_DS_OpenUnits_ : TypedExtensionInstance
    {

        public __EQ_DS_ __EQ_DS_;
        public __EQ_DS_OpenUnits TypedExtension;
        public _EQ_DS_OpenUnits__XmlValue_WriteOnly XmlValue_WriteOnly;

        public IContributor__of__EQ_DS_OpenUnits_ _Contributor_
        {
            get { return __EQ_DS_._Contributor__of__EQ_DS_OpenUnits_; }
        }

        /// <summary>
        /// The contributor is reached through the parent instance, so the parent must be assigned
        /// before '_Contributor_' is read.
        /// </summary>
        public __EQ_DS_OpenUnits_(__EQ_DS_ __eq_ds_) : base(__eq_ds_, __eq_ds_.RuleSet.__EQ_DS_OpenUnits)
        {
            __EQ_DS_ = __eq_ds_;

            TypedExtension = RuleSet.__EQ_DS_OpenUnits;
            XmlValue_WriteOnly = new _EQ_DS_OpenUnits__XmlValue_WriteOnly(this);
        }

        public override void Delete()
        {
            // The child property is deleted before the typed extension and the parent reference
            // are dropped, so that it can still reach them while it is being deleted.
            XmlValue_WriteOnly.Delete(); XmlValue_WriteOnly = null;
            TypedExtension = null;
            __EQ_DS_ = null;
            base.Delete();
        }
    }
    
    // ------------------------------------------
    // Property's '_EQ_DS_OpenUnits__' extensions
    // ------------------------------------------
    
    public class _EQ_DS_OpenUnits__XmlValue_WriteOnly : TypedPropertyInstance_Integer
    {
        public __EQ_DS_OpenUnits_ __EQ_DS_OpenUnits_;

        public _EQ_DS_OpenUnits__XmlValue_WriteOnly(__EQ_DS_OpenUnits_ __eq_ds_openUnits_)
            : base(__eq_ds_openUnits_, __eq_ds_openUnits_.TypedExtension.XmlValue_WriteOnly)
        {
            __EQ_DS_OpenUnits_ = __eq_ds_openUnits_;
        }

        public override void Delete()
        {
            __EQ_DS_OpenUnits_ = null;
            base.Delete();
        }
    }
    
}
