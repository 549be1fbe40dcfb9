/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_SW_ReturnPrice : MonoInheritingModeSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_Return __EQ_SW_Return;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_ReturnPrice(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_SW_ReturnPrice", ruleSet.__EQ_SW_Return, "Price")
{

// Price mode adds no XML nodes; it only registers itself as a mode of Return.
__EQ_SW_Return = ruleSet.__EQ_SW_Return;
// The back-link is the only effect of this mode's definition.
__EQ_SW_Return._Price = this;
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_SW_ReturnPrice_ : TypedExtensionInstance
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_Return_ __EQ_SW_Return_;
/// <summary>
/// Holds the shared definition for Price instances.
/// </summary>
public __EQ_SW_ReturnPrice TypedExtension;
/*</TYPE>*/

/*<PROPERTY-INSTANCES extension="__EQ_SW_ReturnPrice">*/
/*</PROPERTY-INSTANCES>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_ReturnPrice_(/*<TYPE data="instance">*/__EQ_SW_Return_ __eq_sw_modeReset_/*</TYPE>*/)
: base(__eq_sw_modeReset_, __eq_sw_modeReset_.RuleSet.__EQ_SW_ReturnPrice)
{

/*<VALUE-PART>*/
__EQ_SW_Return_ = __eq_sw_modeReset_;
// The parent now sees Price as its active mode.
__EQ_SW_Return_._Price_ = this;
// Read through the base class's RuleSet, after the base constructor has run.
TypedExtension = RuleSet.__EQ_SW_ReturnPrice;
/*</VALUE-PART>*/

/*<IS-PART>*/
/*</IS-PART>*/
}/*</GROUP>*/




/*<GROUP> Class methods *************************************************************************/
public static void Build(/*<TYPE data="instance">*/__EQ_SW_ __eq_sw_/*</TYPE>*/)
{
	// Same pairing as Total: the parent is created before the mode.
	new __EQ_SW_Return_(__eq_sw_);
	// The parent's constructor has already set _Return_.
	new __EQ_SW_ReturnPrice_(__eq_sw_._Return_);
}/*</GROUP>*/




/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{
	// Kept in a local because the field is nulled below but the parent is still deleted.
	__EQ_SW_Return_ _EQ_SW_Return_ = __EQ_SW_Return_;

/*<VALUE-PART>*/
	TypedExtension = null;
	// The back-link is cleared before this instance's base is deleted.
	__EQ_SW_Return_._Price_ = null;
	__EQ_SW_Return_ = null;
/*</VALUE-PART>*/

	base.Delete();
	// The Return parent is deleted after this mode's own teardown.
	_EQ_SW_Return_.Delete();
}/*</GROUP>*/


}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
