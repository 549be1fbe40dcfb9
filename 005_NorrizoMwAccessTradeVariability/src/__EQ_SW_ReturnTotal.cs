/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_SW_ReturnTotal : MonoInheritingModeSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_Return __EQ_SW_Return;
/// <summary>
/// Writes an empty dividendConditions element after the return type, and only in Total mode.
/// </summary>
public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_ReturnTotal(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_SW_ReturnTotal", ruleSet.__EQ_SW_Return, "Total")
{

// The back-link makes Total one of the Return modes.
__EQ_SW_Return = ruleSet.__EQ_SW_Return;
__EQ_SW_Return._Total = this;

// Position matters: the element goes immediately after the ReturnType node inside return.
returnLeg_return_dividendConditions = new Property_WithoutControl_WithoutValue(/*<PARENT>*/this/*<PARENT>*/, "returnLeg_return_dividendConditions", new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,__EQ_SW_Return.__EQ_SW.returnLeg_return,"dividendConditions",__EQ_SW_Return.__EQ_SW.returnLeg_return_ReturnType)}));
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_SW_ReturnTotal_ : TypedExtensionInstance
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_Return_ __EQ_SW_Return_;
/// <summary>
/// Holds the shared definition for every Total instance.
/// </summary>
public __EQ_SW_ReturnTotal TypedExtension;
/*</TYPE>*/

/*<PROPERTY-INSTANCES extension="__EQ_SW_ReturnTotal">*/
/*</PROPERTY-INSTANCES>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_ReturnTotal_(/*<TYPE data="instance">*/__EQ_SW_Return_ __eq_sw_modeReset_/*</TYPE>*/)
: base(__eq_sw_modeReset_, __eq_sw_modeReset_.RuleSet.__EQ_SW_ReturnTotal)
{

/*<VALUE-PART>*/
__EQ_SW_Return_ = __eq_sw_modeReset_;
// The parent now sees Total as its active mode.
__EQ_SW_Return_._Total_ = this;
// Read through the base class's RuleSet, so it must come after the base constructor.
TypedExtension = RuleSet.__EQ_SW_ReturnTotal;
/*</VALUE-PART>*/

/*<IS-PART>*/
/*</IS-PART>*/
}/*</GROUP>*/




/*<GROUP> Class methods *************************************************************************/
public static void Build(/*<TYPE data="instance">*/__EQ_SW_ __eq_sw_/*</TYPE>*/)
{
	// The parent is created first, because the next line reads it back through _Return_.
	new __EQ_SW_Return_(__eq_sw_);
	// The parent's constructor has already set _Return_ by this point.
	new __EQ_SW_ReturnTotal_(__eq_sw_._Return_);
}/*</GROUP>*/




/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{
	// Kept in a local because the field is nulled below but the parent is still deleted.
	__EQ_SW_Return_ _EQ_SW_Return_ = __EQ_SW_Return_;

/*<VALUE-PART>*/
	TypedExtension = null;
	// The back-link is cleared before this instance's base is deleted.
	__EQ_SW_Return_._Total_ = null;
	// Nulling the field does not delete the parent; the saved local does that.
	__EQ_SW_Return_ = null;
/*</VALUE-PART>*/

	base.Delete();
	// The Return parent goes with its mode, because Build always creates them in pairs.
	_EQ_SW_Return_.Delete();
}/*</GROUP>*/


}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
