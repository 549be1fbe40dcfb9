/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="Extension">*/
public class __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo : MonoInheritingModeSupplementExtensionOptional
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;
/// <summary>
/// Valueless marker: writes swbInterestLegDriven with the fixed text "true" under
/// swbEquitySwapDetails, after the BulletEquity_in_Swbml node.
/// </summary>
public Property_WithoutControl_WithoutValue swbEquitySwapDetails_interestLegDriven;
/// <summary>
/// Subscription to the shared RCInterestGui extension under the name "YesNo", supplying this
/// option's layout and related properties.
/// </summary>
public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui;
/*</TYPE>*/

/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo(/*<TYPE data="RuleSet">*/RuleSet ruleSet/*</TYPE>*/)
: base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "YesNo")
{

// The base call already reads ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, so that
// definition must exist in the rule set first.
__EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
// Back-link so the BEFR definition can reach this YesNo option through _YesNo.
__EQ_SW_SchedulingMethodParameterDriven_BEFR._YesNo = this;

// Unlike most properties this one carries no value of its own; its presence alone decides whether
// the marker node appears.
swbEquitySwapDetails_interestLegDriven = new Property_WithoutControl_WithoutValue(/*<PARENT>*/this/*<PARENT>*/, "swbEquitySwapDetails_interestLegDriven", new PropertyXmlAdapter(new XmlAdaptingInfo[]
{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,"swbInterestLegDriven","true",new XmlAttributeDefinition_None(),this.RuleSet.__EQ_SW.BulletEquity_in_Swbml)}));

// Reads the RCInterestGui, FixedRateNo and SchedulingMethodParameterDriven definitions from the
// rule set, so all three must be built before this constructor runs; the control is laid out below
// FixedRateNo's interestLeg_Periodicity.
__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui = new SharedInfoExtensionSubscribing(/*<PARENT>*/this/*</PARENT>*/, ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui, "YesNo", new SharedInfoExtensionSubscribingComplement(/*<VALUE name="SharedInfoExtensions(OtherThanStyle)">*/null/*-VALUE->*/, new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo.interestLeg_Periodicity)/*-*/, /*<VALUE name="SharedInfoPropertyLabel[]">*/null/*-VALUE->*/, RuleSet.__EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency/*-*/, /*<VALUE name="IPropertyIdentifying">*/null/*-VALUE->*/, /*<VALUE name="IPropertyIdentifying">*/null/*-VALUE->*/)/*</INIT>*/);
}/*</GROUP>*/

}/*</TYPE>*/



/*<TYPE data="instance">*/
public class __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_
{

/*<TYPE data="RelatedMembers">*/
public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo TypedExtension;
/*</TYPE>*/

/*<GROUP> Accessors ******************************************************** Accessors **/
public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_ {get; set;}
/// <summary>
/// Contributor side of the shared RCInterestGui instance; the constructor creates it from the BEFR
/// parent instance, not from this object.
/// </summary>
public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ {get; set;}
/*</GROUP>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo_(/*<TYPE data="instance">*/__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_/*</TYPE>*/)
: base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo)
{

/*<PROPERTY-INSTANCES extension="__EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo">*/
/*</PROPERTY-INSTANCES>*/

/*<VALUE-PART>*/
TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo;
// Must be assigned before the IS-PART below, which builds the RCInterestGui instance from this
// property.
__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
// Registers this YesNo instance on its BEFR parent; Delete clears it.
__EQ_SW_SchedulingMethodParameterDriven_BEFR_._YesNo_ = this;
/*</VALUE-PART>*/

/*<IS-PART>*/
__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);
/*</IS-PART>*/
}/*</GROUP>*/



/*<GROUP> Class methods *************************************************************************/
public static void Build(/*<TYPE data="instance">*/__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_/*</TYPE>*/)
{
	// Creates the BEFR parent first; the next line reads the passed instance's _BEFR_ field, so it
	// expects this constructor to have filled that field, or the YesNo constructor would receive
	// null.
	new __EQ_SW_SchedulingMethodParameterDriven_BEFR_(__eq_sw_schedulingMethodParameterDriven_);
	// Build always produces the pair together, parent then child, and Delete below tears down
	// both.
	new __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo_(__eq_sw_schedulingMethodParameterDriven_._BEFR_);
}/*</GROUP>*/






/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{
	// Kept in a local because the field is nulled below, yet the parent still has to be deleted at
	// the very end.
	__EQ_SW_SchedulingMethodParameterDriven_BEFR_ _EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __EQ_SW_SchedulingMethodParameterDriven_BEFR_;

/*<IS-PART>*/
	__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_.Delete();
	// The RCInterestGui instance is removed before the links it was built from are cleared.
	__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ = null;
/*</IS-PART>*/

/*<VALUE-PART>*/
	TypedExtension = null;
	// Cleared while the parent reference is still set, since the next line nulls the field used
	// here.
	__EQ_SW_SchedulingMethodParameterDriven_BEFR_._YesNo_ = null;
	// Dropping the field here does not lose the parent; the local saved above still holds it for
	// the final delete.
	__EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;
/*</VALUE-PART>*/

	base.Delete();
	// The parent is deleted after this instance, so removing a YesNo also removes the BEFR
	// instance that Build created alongside it.
	_EQ_SW_SchedulingMethodParameterDriven_BEFR_.Delete();
}/*</GROUP>*/


}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
