/*<![CDATA[*/
using System;
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_SW_FX : BaseSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW __EQ_SW;
/// <summary>
/// FX rate written as swbReferenceFXRate, appended as the last child of swbEquitySwapDetails; it is
/// the only one of the three values propagated to trade set legs.
/// </summary>
public Property_TextEdit_Decimal swbEquitySwapDetails_swbReferenceFXRate;
/// <summary>
/// No XML adapter is given, so this currency is only held and shown on screen, never written to the
/// document.
/// </summary>
public Property_TextEdit_String swbEquitySwapDetails_swbReferenceInitialPriceCurrency_NoXml;
/// <summary>
/// Written as swbReferenceInitialPrice, placed after the FixedRate node under swbEquitySwapDetails.
/// </summary>
public Property_TextEdit_Decimal swbEquitySwapDetails_swbReferenceInitialPrice;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_FX(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_SW_FX", ruleSet.__EQ_SW, "FX", ruleSet.__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_HasFX)
{

// The base call already reads ruleSet.__EQ_SW and its
// returnLeg_rateOfReturn_initialPrice_netPrice_HasFX, so __EQ_SW must be built first.
__EQ_SW = ruleSet.__EQ_SW;
// Back-link so the parent definition can reach this extension through _FX.
__EQ_SW._FX = this;

// Each layout hangs off the property created before it: FX rate under netPrice_Currency, initial
// price under FX rate, currency beside initial price; reordering these constructions would pass a
// null anchor.
swbEquitySwapDetails_swbReferenceFXRate = new Property_TextEdit_Decimal(/*<PARENT>*/this/*<PARENT>*/, "swbEquitySwapDetails_swbReferenceFXRate", /*<VALUE name="DocumentType or CICS">*/"FX Rate"/*-VALUE->*/, new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,ruleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,"swbReferenceFXRate",new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(
		__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_Currency)/*-*/, IsValuePropagatedToTradeSetLegs.True);

swbEquitySwapDetails_swbReferenceInitialPrice = new Property_TextEdit_Decimal(/*<PARENT>*/this/*<PARENT>*/, "swbEquitySwapDetails_swbReferenceInitialPrice", /*<VALUE name="DocumentType or CICS">*/"Initial UL Price"/*-VALUE->*/, new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,ruleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,"swbReferenceInitialPrice",__EQ_SW.FixedRate,new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(
		swbEquitySwapDetails_swbReferenceFXRate)/*-*/, IsValuePropagatedToTradeSetLegs.False);

swbEquitySwapDetails_swbReferenceInitialPriceCurrency_NoXml = new Property_TextEdit_String(/*<PARENT>*/this/*<PARENT>*/, "swbEquitySwapDetails_swbReferenceInitialPriceCurrency_NoXml", /*<VALUE name="DocumentType or CICS">*/""/*-VALUE->*/, /*<VALUE name="PropertyXmlAdapter">*/null/*-VALUE->*/, new PropertyControlLayout_CashFlowCurrency(
		swbEquitySwapDetails_swbReferenceInitialPrice)/*-*/, /*<VALUE name="string">*/null/*-VALUE->*/, /*<VALUE name="bool">*/true/*-VALUE->*/, IsValuePropagatedToTradeSetLegs.False);
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_SW_FX_ : TypedExtensionInstance
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_ __EQ_SW_;
/// <summary>
/// Shared definition; the property instance constructors read their swbEquitySwapDetails_*
/// definitions from it, so it is set first.
/// </summary>
public __EQ_SW_FX TypedExtension;
/*</TYPE>*/

/*<PROPERTY-INSTANCES extension="__EQ_SW_FX">*/
public __EQ_SW_FX__FXRate FXRate;
/// <summary>
/// FXRate and InitialUnderlyingPrice compute each other against the net price amount: price = rate
/// × amount, rate = price ÷ amount, both rounded to 5 places; for example price 150 and amount 100
/// give rate 1.5.
/// </summary>
public __EQ_SW_FX__InitialUnderlyingPrice InitialUnderlyingPrice;
public __EQ_SW_FX__InitialUnderlyingCurrency InitialUnderlyingCurrency;
/*</PROPERTY-INSTANCES>*/

public bool Boolean;

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_FX_(/*<TYPE data="instance">*/__EQ_SW_ __eq_sw_/*</TYPE>*/)
: base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_FX)
{

/*<VALUE-PART>*/
TypedExtension = RuleSet.__EQ_SW_FX;
// The parent instance must be stored before the back-link on the next line can be set through it.
__EQ_SW_ = __eq_sw_;
__EQ_SW_._FX_ = this;
/*</VALUE-PART>*/

/*<PROPERTY-INSTANCES extension="__EQ_SW_FX">*/
FXRate = new __EQ_SW_FX__FXRate(this);
InitialUnderlyingPrice = new __EQ_SW_FX__InitialUnderlyingPrice(this);
InitialUnderlyingCurrency = new __EQ_SW_FX__InitialUnderlyingCurrency(this);
/*</PROPERTY-INSTANCES>*/

/*<IS-PART>*/
/*</IS-PART>*/
}/*</GROUP>*/



/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<IS-PART>*/
InitialUnderlyingCurrency.Delete();
// Property instances are deleted in reverse order of their creation.
InitialUnderlyingCurrency = null;
InitialUnderlyingPrice.Delete();
InitialUnderlyingPrice = null;
FXRate.Delete();
FXRate = null;
/*</IS-PART>*/

/*<VALUE-PART>*/
TypedExtension = null;
// Cleared while the parent reference is still set, since the next line nulls it.
__EQ_SW_._FX_ = null;
__EQ_SW_ = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/


}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
