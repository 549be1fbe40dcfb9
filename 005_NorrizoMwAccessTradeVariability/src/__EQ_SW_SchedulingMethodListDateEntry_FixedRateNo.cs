/*
 * Describes the "No" alternative of a fixed-rate toggle under a list-date-entry scheduling method,
 * both as rule-set property definitions and as per-trade instances bound to them. The definition
 * constructor places each property in the Info or Swbml XML, and it builds every parent or sibling
 * node before the node that refers to it. A GUI change of the periodicity combo writes a period
 * multiplier and period pair to the Info XML, pushes the value to the swap's fixed-rate indexTenor
 * periodicity except for "1t", and recomputes the swap dates. Loading that pair rebuilds the combo
 * value. The business-center instance mirrors the swap's MonetaryBusinessCenter, and the offset
 * instance rejects empty, non-integer or positive input.
 */
namespace Norrizo.MwAccess.TradeVariability {
using System.Windows.Forms;  // _V_ warning !
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using System.Globalization;
using DevExpress.XtraLayout;

/// <summary>
/// Rule-set definition of the No alternative. It is built from a RuleSet and names that rule set's
/// FixedRate definition as its parent, with "No" as the alternative's label. Its public fields are
/// the property definitions. Each per-trade property instance passes the matching field to its base
/// constructor through TypedExtension.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo : MonoInheritingModeSupplementExtensionOptional  // _A_
{  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	/// <summary>
	/// Parent FixedRate definition, taken from the rule set. The constructor also stores this
	/// object in that parent's _No slot, which gives a link in both directions.
	/// </summary>
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRate __EQ_SW_SchedulingMethodListDateEntry_FixedRate;
	
	// Respective Direct Property Instances (possibly with value ):
	public Property_TextEdit_Integer info_data_interestLegPaymentDateToFixingDateOffset;
	/// <summary>
	/// Periodicity combo with no XML adapter of its own. Its value reaches the file only as the
	/// multiplier and period pair below, and it is rebuilt from that pair on load.
	/// </summary>
	public Property_ComboBox_WithoutDisplayedItems_Constant interestLeg_Periodicity;
	/// <summary>
	/// Value-less Info element swbInterestLegPaymentDate under the list date entry's
	/// swbScheduleFrequencies. It serves only as the parent of the multiplier and period nodes.
	/// </summary>
	public Property_WithoutControl_WithoutValue info_data_swbScheduleFrequencies_swbInterestLegPaymentDate;
	public Property_WithoutControl_String info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier;
	/// <summary>
	/// Written after the multiplier node, so the multiplier comes first in the XML. The period's
	/// load handler converts only once both values are set.
	/// </summary>
	public Property_WithoutControl_String info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_Period;
	/// <summary>
	/// Value-less Swbml element fixingDates under the swap's interestLegResetDates. It is placed
	/// after the list date entry's resetRelativeTo node, and the grid rows and their date
	/// adjustments hang below it.
	/// </summary>
	public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates;
	/// <summary>
	/// Grid of monetary fixing dates, saved as adjustableDates under fixingDates. Each row has a
	/// single unadjustedDate column.
	/// </summary>
	public Property_Grid interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates;
	/// <summary>
	/// This and the next three build the tail of adjustableDates: dateAdjustments holding
	/// businessDayConvention with the fixed text PRECEDING, followed by businessCenters holding one
	/// businessCenter text.
	/// </summary>
	public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments;
	public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessDayConvention;
	public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters;
	/// <summary>
	/// The only node under dateAdjustments that has a value and an instance class. That instance
	/// follows the swap's MonetaryBusinessCenter.
	/// </summary>
	public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters_BusinessCenter;
	
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo(RuleSet ruleSet)  // _A_
		: base(ruleSet, 
			"EQ_SW_SchedulingMethodListDateEntry_FixedRateNo",  // _R_ Generated
			ruleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRate,  // _R_ = carried about the class
			"No"  // _R_ Generated
		  )
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRate = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRate;  // _A_  --  _R_ = carried about the class
		// Back-link, so that code holding the FixedRate definition can reach this No alternative
		// through _No.
		__EQ_SW_SchedulingMethodListDateEntry_FixedRate._No = this;  // _A_  --  default value by hand
	
		// Swap definition, reached by walking up through FixedRate, the list date entry and the
		// scheduling method. Its interestLegResetDates node anchors fixingDates below.
		var swb = __EQ_SW_SchedulingMethodListDateEntry_FixedRate.__EQ_SW_SchedulingMethodListDateEntry.__EQ_SW_SchedulingMethod.__EQ_SW;
		var __EQ_SW_FixedRateNo = swb._FixedRate._No;

		// Appended as the last child of the swap's info_data node, with the node text as its
		// value. The control is laid out directly below the EquityPaymentOffset control.
		info_data_interestLegPaymentDateToFixingDateOffset = new Property_TextEdit_Integer(this, "info_data_interestLegPaymentDateToFixingDateOffset", "Interest Pay.-to-Fix. offset",  // _R_ Generated
			new PropertyXmlAdapter(new XmlAdaptingInfo[] {
				new XmlAdaptingInfo_AppendAsLast(
					TypeOfXmlDocument.Info, RuleSet.__EQ_SW.info_data, "interestLegPaymentDateToFixingDateOffset", new XmlValueExtractor_NodeValue()
				)
			}),
			new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.EquityPaymentOffset),
			IsValuePropagatedToTradeSetLegs.False);

		// Defaults to "1m" from the fixed item list. The null adapter keeps the combo itself out
		// of the XML, and the control sits below the interest leg's termination date control.
		interestLeg_Periodicity = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "interestLeg_Periodicity", "Interest Leg Periodicity",  // _R_ Generated
			null, // adaptXml:
			new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate),
			new string[] {  // comboBoxItemsList:
				"1d", "1w", "2w", "1m", "3m", "6m", "1y", "1t"
			},
			"1m",
			IsValuePropagatedToTradeSetLegs.False  // _R_ IsValuePropagatedToTradeSetLegs
		);
		// Shows the items in the order written above instead of sorting them.
		interestLeg_Periodicity.AreTheDisplayedItemsSorted = false;

		// "info" section :
		info_data_swbScheduleFrequencies_swbInterestLegPaymentDate = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate",  // _A_
			new PropertyXmlAdapter(
				new XmlAdaptingInfo[] {
					new XmlAdaptingInfo_AppendAsLast(
						TypeOfXmlDocument.Info, RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies, "swbInterestLegPaymentDate"
					)
				}
			)
		);
		// Appended as the last child of swbInterestLegPaymentDate, taking the node text as its
		// value. It has to be built before the period definition, because the period's adapter
		// names this property as the sibling to follow.
		info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier = new Property_WithoutControl_String(this, "info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier",  // _R_ Generated
			new PropertyXmlAdapter(
				new XmlAdaptingInfo[] {
					new XmlAdaptingInfo_AppendAsLast(
						TypeOfXmlDocument.Info, info_data_swbScheduleFrequencies_swbInterestLegPaymentDate, "periodMultiplier", new XmlValueExtractor_NodeValue()
					)
				}
			), IsValuePropagatedToTradeSetLegs.False  // _R_ IsValuePropagatedToTradeSetLegs
		);
		info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_Period = new Property_WithoutControl_String(this, "info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_Period",  // _R_ Generated
			new PropertyXmlAdapter(
				new XmlAdaptingInfo[] {
					new XmlAdaptingInfo_AfterSibling(
						TypeOfXmlDocument.Info, info_data_swbScheduleFrequencies_swbInterestLegPaymentDate, "period", info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier, new XmlValueExtractor_NodeValue()
					)
				}
			), IsValuePropagatedToTradeSetLegs.False  // _R_ IsValuePropagatedToTradeSetLegs
		);

		// "swb" section :
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates = new Property_WithoutControl_WithoutValue(this,
			"interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates",  // _A_
			new PropertyXmlAdapter(
				new XmlAdaptingInfo[] {
					new XmlAdaptingInfo_AfterSibling(
						TypeOfXmlDocument.Swbml,
						swb.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates, "fixingDates", swb._SchedulingMethod._ListDateEntry.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetRelativeTo
					)
				}
			)
		);

		// Rows are saved in the Swbml as adjustableDates under fixingDates, with no grouping
		// attribute. The single column is typed as a date and formatted yyyy-MM-dd. The control is
		// positioned absolutely on the swap's Dates tab, one level higher than the default.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates = new Property_Grid(this, 
			"interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates", "Monetary Fixing Dates",  // _R_ Generated
			new GridColumnDescription[] {  // gridColumnDescriptions:
				new GridColumnDescription("unadjustedDate", "Monetary Fixing", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false)
			},
			new PropertyXmlAdapter(  // adaptingInfos:
			   new XmlAdaptingInfo[] {
					new XmlAdaptingInfo_DataTable(
						TypeOfXmlDocument.Swbml,
						interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates, "adjustableDates",  // _R_ Generated
						null  // _R_ roadToAttributeToBeUsedForGrouping = null
					)
				}
			),
			new PropertyControlLayout_Absolute(
				RuleSet.__EQ_SW._tab__Dates, 
				155, 13, 347,21, 150,  // anchoredtoX,Y,Width,Height,Label
				359, 347, 44  // _R_  // xLab,xProp,rightLabelOffset
				, 4 //4 = one level higher than the default
			)
			, true  // visible
		);

		// Appended as the last child of the grid's adjustableDates node, so it can only be built
		// after the grid definition that serves as its parent.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments = 
			new Property_WithoutControl_WithoutValue(this,
				"interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments",  // _A_
				new PropertyXmlAdapter(
					new XmlAdaptingInfo[] {
						new XmlAdaptingInfo_AppendAsLast(
							TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates, "dateAdjustments"
						)
					}
				)
			);

		// Inserted as the first child of dateAdjustments, with the fixed text PRECEDING and no
		// attributes. It has no instance class, so it carries no value a user can change.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessDayConvention = 
			new Property_WithoutControl_WithoutValue(this,
				"interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessDayConvention",  // _A_
				new PropertyXmlAdapter(
					new XmlAdaptingInfo[] {
						new XmlAdaptingInfo_InsertAsFirst(
							// note: __EQ_SW_SchedulingMethodListDateEntry_Script.constructor_FinalizePropertyInstantiations_GeneratePropertyAssignments  -->  __EQ_SW_SchedulingMethodListDateEntry_Script.generator_ConstructorFinalizePropertyInstantiations_CreatePropertyAssignmentsUsingAInstantiatingExpression

							TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments, "businessDayConvention", "PRECEDING", new XmlAttributeDefinition_None(), null
						)
					}
				)
			);

		// Placed right after businessDayConvention, which therefore has to be built first. It only
		// groups the businessCenter node below.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters = 
			new Property_WithoutControl_WithoutValue(this,
				"interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters",  // _A_
				new PropertyXmlAdapter(
					new XmlAdaptingInfo[] {
						new XmlAdaptingInfo_AfterSibling(
							// note: __EQ_SW_SchedulingMethodListDateEntry_Script.constructor_FinalizePropertyInstantiations_GeneratePropertyAssignments  -->  __EQ_SW_SchedulingMethodListDateEntry_Script.generator_ConstructorFinalizePropertyInstantiations_CreatePropertyAssignmentsUsingAInstantiatingExpression

							TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments, "businessCenters", interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessDayConvention
						)
					}
				)
			);

		// Inserted as the first child of businessCenters, with the node text as its string value.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters_BusinessCenter = 
			new Property_WithoutControl_String(this,
				"interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters_BusinessCenter",  // _A_
				new PropertyXmlAdapter( 
					new XmlAdaptingInfo[] {
						new XmlAdaptingInfo_InsertAsFirst(
							TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters, "businessCenter", new XmlValueExtractor_NodeValue()
						)
					}
				), IsValuePropagatedToTradeSetLegs.False  // _R_ IsValuePropagatedToTradeSetLegs
			);
	}
}


/// <summary>
/// Per-trade instance of the No alternative. It is attached under a FixedRate_ instance and bound
/// to the rule set's No definition. It owns one typed instance for each property definition that
/// holds a value, and it tears them down in Delete.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ : TypedExtensionInstance
{  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	/// <summary>
	/// Owning FixedRate_ instance. Its _No_ slot points back here until Delete clears it.
	/// </summary>
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRate_ __EQ_SW_SchedulingMethodListDateEntry_FixedRate_;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo TypedExtension;
	/// <summary>
	/// One instance for each definition that holds a value. The value-less XML nodes get none: the
	/// payment-date element, fixingDates, dateAdjustments, businessDayConvention and
	/// businessCenters.
	/// </summary>
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__info_data_interestLegPaymentDateToFixingDateOffset info_data_interestLegPaymentDateToFixingDateOffset;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_Periodicity interestLeg_Periodicity;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period;
	/// <summary>
	/// Bound to the businessCenter definition under the adjustableDates dateAdjustments, as its
	/// constructor's base call shows.
	/// </summary>
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter;
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates;
	
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_(__EQ_SW_SchedulingMethodListDateEntry_FixedRate_ __eq_sw_schedulingMethodListDateEntry_FixedRate_)
		: base(__eq_sw_schedulingMethodListDateEntry_FixedRate_, __eq_sw_schedulingMethodListDateEntry_FixedRate_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo)
	{
		// Must be set before the property instances are built. The business-center instance's
		// constructor walks up through this field to reach the swap's MonetaryBusinessCenter.
		__EQ_SW_SchedulingMethodListDateEntry_FixedRate_ = __eq_sw_schedulingMethodListDateEntry_FixedRate_;
		__EQ_SW_SchedulingMethodListDateEntry_FixedRate_._No_ = this; 
		// The same definition the base call received, kept with its concrete type. Each property
		// instance constructor reads its own definition from it.
		TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo;  // _R_ Generated
		
		// respective direct property instances have to be created right after _._No_ gets available, because ValueChanged events are essential for new instances (after creating "by hand") :
		interestLeg_Periodicity = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_Periodicity(this);
		// The multiplier and period instances exist before any GUI change of the periodicity, and
		// that change handler writes to both of them.
		swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier(this);
		swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period(this);
		info_data_interestLegPaymentDateToFixingDateOffset = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__info_data_interestLegPaymentDateToFixingDateOffset(this);
		// Its constructor subscribes to the swap's MonetaryBusinessCenter. From this point,
		// changes there are copied into this instance.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter(this);
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates(this);
	}
	

	/// <summary>
	/// Attaches a new fixed-rate toggle and its No alternative to a list date entry. The order
	/// matters: the FixedRate_ constructor stores itself in the entry's _FixedRate_ field, and the
	/// second line reads that field.
	/// </summary>
	public static void Build(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
	{
		new __EQ_SW_SchedulingMethodListDateEntry_FixedRate_(__eq_sw_schedulingMethodListDateEntry_); 
		new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_(__eq_sw_schedulingMethodListDateEntry_._FixedRate_); 
	}
	
	/// <summary>
	/// Deletes each property instance and drops the reference to it. It then clears the definition
	/// and the parent's _No_ slot before base cleanup, so the parent no longer points at a deleted
	/// instance.
	/// </summary>
	public override void Delete()
	{
		// Respective Direct Property Instances :
		interestLeg_Periodicity.Delete(); 
		interestLeg_Periodicity = null; 
		swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier.Delete(); 
		swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier = null; 
		swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period.Delete(); 
		swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period = null; 
		info_data_interestLegPaymentDateToFixingDateOffset.Delete(); 
		info_data_interestLegPaymentDateToFixingDateOffset = null; 
		// Deleting this instance also detaches it from the swap's MonetaryBusinessCenter event.
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter.Delete(); 
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter = null; 
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates.Delete(); 
		interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates = null; 

		TypedExtension = null;
		// Runs while the parent reference is still set. Nulling that reference first would make
		// this line throw.
		__EQ_SW_SchedulingMethodListDateEntry_FixedRate_._No_ = null;
		__EQ_SW_SchedulingMethodListDateEntry_FixedRate_ = null;
		base.Delete();
	}
}


/// <summary>
/// Per-trade periodicity combo. A GUI change turns the value into a multiplier and period pair for
/// the Info XML and refreshes the dependent swap values. On load, the pair is turned back into the
/// combo value.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_Periodicity : TypedPropertyInstance_ItemList_Constant
{  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	/// <summary>
	/// Owning No_ instance. Its interestLeg_Periodicity field refers back to this object.
	/// </summary>
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_Periodicity(__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __eq_sw_schedulingMethodListDateEntry_FixedRateNo_)
		: base(__eq_sw_schedulingMethodListDateEntry_FixedRateNo_, __eq_sw_schedulingMethodListDateEntry_FixedRateNo_.TypedExtension.interestLeg_Periodicity)
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = __eq_sw_schedulingMethodListDateEntry_FixedRateNo_; 
	}

	public override void Delete()
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = null;  // may have been updated to another CopiedProperty
		base.Delete();
	}

	/// <summary>
	/// Runs after the user picks a new periodicity. The steps run in this order: save the pair,
	/// copy the index tenor, reset the roll convention, then recompute the dates.
	/// </summary>
	public override void ValueChanged_OccuringInTheGui()
	{
		// Splits the selected item into a multiplier and an upper-case period, using the
		// swap-level conversion.
		PeriodicityXmlSavingValues periodicityXmlSavingValues = __EQ_SW_.ConvertPeriodicityToXmlSavingValues(Value, true);

		var periodMultiplier = periodicityXmlSavingValues.PeriodMultiplier;
		// Upper case is the form stored in the XML. The load path converts it back with the
		// matching swap-level method.
		var period_UpperCase = periodicityXmlSavingValues.Period;
		
		// to allow the Remote Scheduling swb code to work, a few details had to be saved in the swbml of the bond swbml (they then get checked in the swbml of the bond pricing and set up in the swbml of the bond) ...
		var __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
		// These two string instances are the only place the periodicity is saved, because the
		// combo's definition has no XML adapter.
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier.Value = periodMultiplier;
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period.Value = period_UpperCase;

		// ..., and also to be able to start the pricing of the bond price it with the same underlying :
		if (Value != "1t")
			this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_._FixedRate_._No_.interestLeg_interestCalculation_indexTenor_Periodicity.Value = Value;

		// when "1t" is selected, clean-up what has been prepared directly before, so that changing selected scheduling method does not allow to use the previously selected indexTenor_Periodicity :
		var __EQ_SW_SchedulingMethodListDateEntry_FixedRate_ = __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_;
		// The walk up to the list date entry below runs for every new value, not only for "1t".
		var __EQ_SW_SchedulingMethodListDateEntry_ = __EQ_SW_SchedulingMethodListDateEntry_FixedRate_.__EQ_SW_SchedulingMethodListDateEntry_;
		var BefrExtension = __EQ_SW_SchedulingMethodListDateEntry_._BEFR_;
		// The roll-convention reset needs both the BEFR extension and its RC interest GUI
		// contributor. When either one is null, the step is skipped.
		if (BefrExtension != null)
		{
			var c = BefrExtension._Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_;
			if (c != null)
			{
				// The interest-leg roll convention held by the BEFR RC interest GUI instance.
				var rollConvention_InterestLeg = c.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg;
				rollConvention_InterestLeg.InitializeItemList();
				rollConvention_InterestLeg.InitializeValue();
			}
		}

		// Walks up the owner chain again, this time to reach the swap instance.
		var __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo = this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
		var __EQ_SW_SchedulingMethodListDateEntry = __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_.__EQ_SW_SchedulingMethodListDateEntry_;
		var __EQ_SW_SchedulingMethod = __EQ_SW_SchedulingMethodListDateEntry.__EQ_SW_SchedulingMethod_;
		var swb = __EQ_SW_SchedulingMethod.__EQ_SW_;
		// Recomputes the swap dates last, after the periodicity, the index tenor and the roll
		// convention have been updated.
		swb.ComputeDates();
	}

		/// <summary>
		/// Called from the period instance's load handler once both Info strings are known. It
		/// fills the combo only when no value is present, so an existing value is kept.
		/// </summary>
		public void Compute_WhileLoadingFromXml(string periodMultiplier, string periodUpperCase)
		{
			if (Value != null)  // = if the instance is already initialized (with the Value_GUI) ...
				return;  // ... no computing is needed

			// Converts the stored period and multiplier back into one of the combo's item strings.
			var periodicityValue = __EQ_SW_.ConvertXmlSavingValuesToPeriodicity(periodUpperCase, periodMultiplier, true);
			// The owner's interestLeg_Periodicity is this same instance, as set in the owner's
			// constructor, so this line sets this.Value.
			__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.interestLeg_Periodicity.Value = periodicityValue;
		}
}


/// <summary>
/// Per-trade multiplier string saved in the Info XML. Any GUI change to it recomputes the swap
/// dates.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier : TypedPropertyInstance_String
{  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier(__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __eq_sw_schedulingMethodListDateEntry_FixedRateNo_)
		: base(__eq_sw_schedulingMethodListDateEntry_FixedRateNo_, __eq_sw_schedulingMethodListDateEntry_FixedRateNo_.TypedExtension.info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier)
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = __eq_sw_schedulingMethodListDateEntry_FixedRateNo_; 
	}

	public override void Delete()
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = null;  // may have been updated to another CopiedProperty
		base.Delete();
	}

	public override void ValueChanged_OccuringInTheGui()
	{
		// Climbs from the owning No_ instance through FixedRate_, the list date entry and the
		// scheduling method to reach the swap instance.
		var __EQ_SW_ = __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_;
		__EQ_SW_.ComputeDates();
	}
}


/// <summary>
/// Per-trade period string. When it is loaded from XML while the multiplier already holds a value,
/// it rebuilds the periodicity combo from the pair.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period : TypedPropertyInstance_String
{  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_Period(__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __eq_sw_schedulingMethodListDateEntry_FixedRateNo_)
		: base(__eq_sw_schedulingMethodListDateEntry_FixedRateNo_, __eq_sw_schedulingMethodListDateEntry_FixedRateNo_.TypedExtension.info_data_swbScheduleFrequencies_swbInterestLegPaymentDate_Period)
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = __eq_sw_schedulingMethodListDateEntry_FixedRateNo_; 
	}

	public override void Delete()
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = null;  // may have been updated to another CopiedProperty
		base.Delete();
	}

	// to handle the values being stored in the swbml as UpperCased AND without any blank before unit :  // to allow the Remote Scheduling swb code to work, some details have to be saved in the swbml of the bond swbml (they then get checked in the swbml of the bond pricing and set up in the swbml of the bond)
	public override void ValueChanged_WhileLoadingFromXml()
	{
		// as soon as the two properties are loaded, run the conversion :
		var periodMultiplier = __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbInterestLegPaymentDate_PeriodMultiplier.Value;
		var period_UpperCase = Value;
		// Only this handler triggers the conversion, because the multiplier instance has none. The
		// conversion therefore runs when the period arrives with the multiplier already set, which
		// matches the multiplier-before-period node order in the definitions.
		if (periodMultiplier != null && period_UpperCase != null)  // when period is null, then periodMultiplier *HAS JUST* been loaded
			__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.interestLeg_Periodicity.Compute_WhileLoadingFromXml(periodMultiplier, period_UpperCase);
	}
}


/// <summary>
/// Per-trade business-center text under the fixing dates' dateAdjustments. It is kept in step with
/// the swap's MonetaryBusinessCenter in both directions.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter : TypedPropertyInstance_String
{	// __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter(__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __eq_sw_schedulingMethodListDateEntry_fixedRateNo_)
		: base(__eq_sw_schedulingMethodListDateEntry_fixedRateNo_, __eq_sw_schedulingMethodListDateEntry_fixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates_dateAdjustments_businessCenters_BusinessCenter)
	{
		// The owner has to be stored before the next line, which walks up through it.
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = __eq_sw_schedulingMethodListDateEntry_fixedRateNo_; 
		// _V_ CUSTOM CUSTOM ..... _V_ code manually added :
		monetaryBusinessCenter = __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.__EQ_SW_SchedulingMethodListDateEntry_FixedRate_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
		// The subscription keeps this instance in the event's handler list until Delete removes
		// it.
		monetaryBusinessCenter.ValueChangedEvent += monetaryBusinessCenter_ValueChangedEvent;
		// _V_ CUSTOM CUSTOM .....
	}
	// _V_ CUSTOM CUSTOM ..... _V_ code manually added :
	__EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;
	// _V_ CUSTOM CUSTOM .....

	public override void Delete()
	{
		// _V_ CUSTOM CUSTOM ..... _V_ code manually added :
		monetaryBusinessCenter.ValueChangedEvent -= monetaryBusinessCenter_ValueChangedEvent;
		// The handler is detached on the line above while the reference is still held. After that,
		// this instance no longer follows the swap's business center.
		monetaryBusinessCenter = null;
		// _V_ CUSTOM CUSTOM .....
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = null;  // may have been updated to another CopiedProperty
		base.Delete();
	}

	// _V_ CUSTOM CUSTOM ..... _V_ code manually added :
	void monetaryBusinessCenter_ValueChangedEvent()
	{
		// Copies every change of the swap's MonetaryBusinessCenter into this instance.
		Value = monetaryBusinessCenter.Value;
	}
	// _V_ CUSTOM CUSTOM .....

	public override void ValueChanged_WhileLoadingFromXml()
	{
		// _V_ CUSTOM CUSTOM ..... _V_ code manually added :
		monetaryBusinessCenter.InitializeDuringTheLoading(Value);
		// _V_ CUSTOM CUSTOM .....
	}

	/// <summary>
	/// The initial value is taken from the swap's MonetaryBusinessCenter. On load the direction is
	/// reversed: the value read from XML is pushed into that property.
	/// </summary>
	public override void InitializeValue()
	{
		// _V_ CUSTOM CUSTOM ..... _V_ code manually added :
		Value = monetaryBusinessCenter.Value;
		// _V_ CUSTOM CUSTOM .....
	}
}


/// <summary>
/// Per-trade integer offset that defaults to -2. Every edit is checked in BeforeChanging.
/// </summary>
public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__info_data_interestLegPaymentDateToFixingDateOffset : TypedPropertyInstance_Integer
{	// __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;

// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__info_data_interestLegPaymentDateToFixingDateOffset(__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __eq_sw_schedulingMethodListDateEntry_fixedRateNo_)
		: base(__eq_sw_schedulingMethodListDateEntry_fixedRateNo_, __eq_sw_schedulingMethodListDateEntry_fixedRateNo_.TypedExtension.info_data_interestLegPaymentDateToFixingDateOffset)
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = __eq_sw_schedulingMethodListDateEntry_fixedRateNo_; 
	}

	public override void Delete()
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = null;  // may have been updated to another CopiedProperty
		base.Delete();
	}

	/// <summary>
	/// The default of -2 lies inside the accepted range of zero and below.
	/// </summary>
	public override void InitializeValue() { ValueInteger = -2; }

	/// <summary>
	/// Checks the edited text before it is applied. It returns true for a rejected value, each
	/// rejection with its own message, and false to accept. For example, "" and "abc" are rejected,
	/// "3" is rejected as positive, and "0" and "-2" are accepted.
	/// </summary>
	public override bool BeforeChanging(object oldValue, object newValue)
	{
		// cannot be undefined :
		if ((string)newValue == "")
		{
			// An empty value is rejected before parsing, with a message of its own.
			MessageBox.Show("The value of 'Interest Payment-to-Fixing date offset' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
			return true;
		}

		long propertyValue;
		// Parses the text as a long with the invariant culture. An optional sign and surrounding
		// white space pass. Decimals, thousands separators, null text and values outside the long
		// range fail and get the whole-number message.
		if (!long.TryParse((string)newValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out propertyValue))
		{
			MessageBox.Show("The value of 'Interest Payment-to-Fixing date offset' must be a whole number.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
			return true;
		}
		// Zero passes this test, so every whole number up to and including 0 is accepted.
		if (propertyValue > 0)
		{
			MessageBox.Show("The value of 'Interest Payment-to-Fixing date offset' must be negative.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
			return true;
		}

		// The value passed every check and is accepted.
		return false;
	}
}
}
