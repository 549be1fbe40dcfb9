/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_SW_Return : BaseSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW __EQ_SW;
/// <summary>
/// Total and Price are the modes of the return section; each one registers itself here.
/// </summary>
public __EQ_SW_ReturnTotal _Total;
/// <summary>
/// Registered by the constructor of __EQ_SW_ReturnPrice.
/// </summary>
public __EQ_SW_ReturnPrice _Price;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_Return(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_SW_Return", ruleSet.__EQ_SW, "Return", ruleSet.__EQ_SW.returnLeg_return_ReturnType)
{

// The section's presence follows the returnLeg_return_ReturnType property given to the base.
__EQ_SW = ruleSet.__EQ_SW;
__EQ_SW._Return = this;
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_SW_Return_ : TypedExtensionInstance
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_ __EQ_SW_;
/// <summary>
/// Set before the mode instances attach to it.
/// </summary>
public __EQ_SW_Return TypedExtension;
/// <summary>
/// Set and cleared by the Total instance itself.
/// </summary>
public __EQ_SW_ReturnTotal_ _Total_;
/// <summary>
/// Set and cleared by the Price instance itself.
/// </summary>
public __EQ_SW_ReturnPrice_ _Price_;
/*</TYPE>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_Return_(/*<TYPE data="instance">*/__EQ_SW_ __eq_sw_/*</TYPE>*/)
: base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_Return)
{

/*<PROPERTY-INSTANCES extension="__EQ_SW_Return">*/
/*</PROPERTY-INSTANCES>*/

/*<VALUE-PART>*/
TypedExtension = RuleSet.__EQ_SW_Return;
// Either mode's Build creates this instance first, then the mode reads it back through _Return_.
__EQ_SW_ = __eq_sw_;
__EQ_SW_._Return_ = this;
/*</VALUE-PART>*/

/*<IS-PART>*/
/*</IS-PART>*/
}/*</GROUP>*/





/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<VALUE-PART>*/
TypedExtension = null;
// Clears the swap's back-link so the swap no longer sees a return section.
__EQ_SW_._Return_ = null;
__EQ_SW_ = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/


}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
