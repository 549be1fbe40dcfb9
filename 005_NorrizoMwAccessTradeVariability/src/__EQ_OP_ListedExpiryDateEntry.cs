/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_OP_ListedExpiryDateEntry : BaseSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_OP __EQ_OP;
/// <summary>
/// With no XML adapter, this value is never written to or read from the confirmation XML.
/// </summary>
public Property_ComboBox_WithoutDisplayedItems_Variable ExpiryYear;
/// <summary>
/// Also has no XML adapter.
/// </summary>
public Property_ComboBox_WithoutDisplayedItems_Variable ExpiryMonth;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_OP_ListedExpiryDateEntry(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_OP_ListedExpiryDateEntry", ruleSet.__EQ_OP, "ListedExpiryDateEntry", ruleSet.__EQ_OP.HasListedExpiryDateEntry)
{

// The section exists only while HasListedExpiryDateEntry is set.
__EQ_OP = ruleSet.__EQ_OP;
// The back-link lets the option reach the year and month fields.
__EQ_OP._ListedExpiryDateEntry = this;

// Laid out directly below the HasListedExpiryDateEntry control.
ExpiryYear = new Property_ComboBox_WithoutDisplayedItems_Variable(/*<PARENT>*/this/*<PARENT>*/, "ExpiryYear", /*<VALUE name="DocumentType or CICS">*/"Expiry Year"/*-VALUE->*/, /*<VALUE name="PropertyXmlAdapter">*/null/*-VALUE->*/, new PropertyControlLayout_RelativeToUp(
		__EQ_OP.HasListedExpiryDateEntry)/*-*/, IsValuePropagatedToTradeSetLegs.False);

// Laid out directly below the year.
ExpiryMonth = new Property_ComboBox_WithoutDisplayedItems_Variable(/*<PARENT>*/this/*<PARENT>*/, "ExpiryMonth", /*<VALUE name="DocumentType or CICS">*/"Expiry Month"/*-VALUE->*/, /*<VALUE name="PropertyXmlAdapter">*/null/*-VALUE->*/, new PropertyControlLayout_RelativeToUp(
		ExpiryYear)/*-*/, IsValuePropagatedToTradeSetLegs.False);
}/*</GROUP>*/

}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
