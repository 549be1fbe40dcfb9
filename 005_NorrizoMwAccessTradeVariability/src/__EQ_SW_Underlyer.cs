/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_SW_Underlyer : BaseSharedInfoExtensionExNihilo
{

/*<TYPE data="RelatedMembers">*/
public Property_WithoutControl_WithoutValue underlyerType;
/// <summary>
/// Holds the instrument code; it is filled from the ReutersCode value, not typed in.
/// </summary>
public Property_WithoutControl_String InstrumentId;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_Underlyer(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_SW_Underlyer")
{

// Has no value of its own; it places an element whose name is given by the "{0}" pattern and is
// filled in per trade.
underlyerType = new Property_WithoutControl_WithoutValue(/*<PARENT>*/this/*<PARENT>*/, "underlyerType", new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,null,"{0}")}));

// Written as the first child of the underlyer element, with a single instrumentIdScheme attribute.
InstrumentId = new Property_WithoutControl_String(/*<PARENT>*/this/*<PARENT>*/, "InstrumentId", new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,underlyerType,"instrumentId",new XmlAttributeDefinition_Unique("instrumentIdScheme","http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0"),new XmlValueExtractor_NodeValue())}), IsValuePropagatedToTradeSetLegs.False);
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_SW_Underlyer_ : TypedExtensionInstance
{

/*<TYPE data="RelatedMembers">*/
public IContributor__of__EQ_SW_Underlyer_ Contributor;
/// <summary>
/// Set before InstrumentId is created, since that property reads its definition through it.
/// </summary>
public __EQ_SW_Underlyer TypedExtension;
/*</TYPE>*/

/*<PROPERTY-INSTANCES extension="__EQ_SW_Underlyer">*/
public __EQ_SW_Underlyer__InstrumentId InstrumentId;
/*</PROPERTY-INSTANCES>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_Underlyer_(/*<TYPE data="contributor">*/IContributor__of__EQ_SW_Underlyer_ contributor/*</TYPE>*/)
: base((TypedExtensionInstance)contributor, ((TypedExtensionInstance)contributor).RuleSet.__EQ_SW_Underlyer)
{

/*<VALUE-PART>*/
Contributor = contributor;
// The base constructor takes the contributor as the owning instance, so every contributor passed
// in must derive from TypedExtensionInstance, or the cast fails.
TypedExtension = RuleSet.__EQ_SW_Underlyer;
/*</VALUE-PART>*/

/*<PROPERTY-INSTANCES extension="__EQ_SW_Underlyer">*/
InstrumentId = new __EQ_SW_Underlyer__InstrumentId(this);
/*</PROPERTY-INSTANCES>*/

/*<IS-PART>*/
/*</IS-PART>*/
}/*</GROUP>*/



/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<IS-PART>*/
InstrumentId.Delete();
// Deleted first, so it unsubscribes from ReutersCode before the back-links are cleared.
InstrumentId = null;
/*</IS-PART>*/

/*<VALUE-PART>*/
TypedExtension = null;
// Only the instance's own references are cleared; the contributor keeps no link to this.
Contributor = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/
}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
