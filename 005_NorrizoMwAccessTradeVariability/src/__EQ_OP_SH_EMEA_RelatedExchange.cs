/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_OP_SH_EMEA_RelatedExchange : BaseSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_OP_SH_EMEA __EQ_OP_SH_EMEA;
/// <summary>
/// String value with no on-screen control, bound to relatedExchangeId under the equity underlyer in
/// the Swbml document; it is not propagated to trade set legs.
/// </summary>
public Property_WithoutControl_String RelatedExchange_XmlOnly;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_OP_SH_EMEA_RelatedExchange(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_OP_SH_EMEA_RelatedExchange", ruleSet.__EQ_OP_SH_EMEA, "RelatedExchange", ruleSet.__EQ_OP_SH_EMEA.HasRelatedExchange)
{

// The base call already reads ruleSet.__EQ_OP_SH_EMEA and its HasRelatedExchange, so that parent
// definition must be built first.
__EQ_OP_SH_EMEA = ruleSet.__EQ_OP_SH_EMEA;
// Back-link so the parent definition can reach this optional extension through _RelatedExchange.
__EQ_OP_SH_EMEA._RelatedExchange = this;

// Same shape as the index variant, but the XPath ends in equity/relatedExchangeId instead of
// index/relatedExchangeId.
RelatedExchange_XmlOnly = new Property_WithoutControl_String(/*<PARENT>*/this/*<PARENT>*/, "RelatedExchange_XmlOnly", new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml,@"SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/underlyer/singleUnderlyer/equity/relatedExchangeId")}), IsValuePropagatedToTradeSetLegs.False);
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_OP_SH_EMEA_RelatedExchange_ : TypedExtensionInstance
{

/*<TYPE data="RelatedMembers">*/
public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;
/// <summary>
/// Shared definition from the rule set; the property instance's constructor reads
/// TypedExtension.RelatedExchange_XmlOnly.
/// </summary>
public __EQ_OP_SH_EMEA_RelatedExchange TypedExtension;
/*</TYPE>*/

/*<PROPERTY-INSTANCES extension="__EQ_OP_SH_EMEA_RelatedExchange">*/
public __EQ_OP_SH_EMEA_RelatedExchange__RelatedExchange_XmlOnly RelatedExchange_XmlOnly;
/*</PROPERTY-INSTANCES>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_OP_SH_EMEA_RelatedExchange_(/*<TYPE data="instance">*/__EQ_OP_SH_EMEA_ __eq_op_in_emea_/*</TYPE>*/)
: base(__eq_op_in_emea_, __eq_op_in_emea_.RuleSet.__EQ_OP_SH_EMEA_RelatedExchange)
{

/*<VALUE-PART>*/
TypedExtension = RuleSet.__EQ_OP_SH_EMEA_RelatedExchange;
// TypedExtension is already set on the line above, ahead of the property instance that needs it.
__EQ_OP_SH_EMEA_ = __eq_op_in_emea_;
// Registers this instance on the parent instance; Delete clears it.
__EQ_OP_SH_EMEA_._RelatedExchange_ = this;
/*</VALUE-PART>*/

/*<PROPERTY-INSTANCES extension="__EQ_OP_SH_EMEA_RelatedExchange">*/
RelatedExchange_XmlOnly = new __EQ_OP_SH_EMEA_RelatedExchange__RelatedExchange_XmlOnly(this);
/*</PROPERTY-INSTANCES>*/

/*<IS-PART>*/
/*</IS-PART>*/
}/*</GROUP>*/



/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<IS-PART>*/
RelatedExchange_XmlOnly.Delete();
// The child property instance is removed first, the reverse of construction.
RelatedExchange_XmlOnly = null;
/*</IS-PART>*/

/*<VALUE-PART>*/
TypedExtension = null;
// Cleared before the next line nulls the parent reference it goes through.
__EQ_OP_SH_EMEA_._RelatedExchange_ = null;
__EQ_OP_SH_EMEA_ = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/
}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
