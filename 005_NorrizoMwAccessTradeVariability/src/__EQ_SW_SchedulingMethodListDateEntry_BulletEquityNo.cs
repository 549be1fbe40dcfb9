/*
 * Defines the bullet-equity-no variant of list-date-entry scheduling for an equity swap. It has
 * three parts: a rule-set-level extension that declares the properties, their XML mapping and
 * their grid controls; a per-trade instance that builds typed property instances over those
 * declarations; and property classes whose overrides keep periodicity, the period fields, the
 * business center and dependent legs in step. The extension registers itself on its parent as
 * _BulletEquityNo, and each instance reads its declarations back through TypedExtension, so the
 * extension must exist before any instance is created. A periodicity change in the GUI updates the
 * info periodicity, the period and multiplier fields, the fixed-rate leg and the roll convention,
 * then recomputes dates. Loading XML runs the other way and rebuilds the periodicity from the
 * period and multiplier.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Norrizo.MwAccess;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Rule-set-level declaration of this variant's properties. The parent's IsBulletEquityNo is
	/// passed to the base constructor as the condition of this optional extension.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo : BaseSupplementExtensionOptional
	{
		
		/// <summary>
		/// Parent extension. The constructor sets it and then registers this object on the parent
		/// as _BulletEquityNo.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry __EQ_SW_SchedulingMethodListDateEntry;
		
		/// <summary>
		/// Container node in the Info document for the period fields. It carries no value of its
		/// own.
		/// </summary>
		public Property_WithoutControl_WithoutValue info_data_swbScheduleFrequencies_swbReturnLegValuationDate;
		/// <summary>
		/// Unlike its siblings, this combo box gets no PropertyXmlAdapter. Its value reaches the
		/// XML only through the Period and PeriodMultiplier fields, which the instance class fills
		/// from it.
		/// </summary>
		public Property_ComboBox_WithoutDisplayedItems_Constant info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity;
		public Property_WithoutControl_String info_data_swbScheduleFrequencies_swbReturnLegValuationDate_PeriodMultiplier;
		public Property_WithoutControl_String info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Period;
		
		
		
		
		/// <summary>
		/// Table of valuation dates written into the Swbml document. It has a single unadjustedDate
		/// column of type Date, formatted yyyy-MM-dd.
		/// </summary>
		public Property_DataTable returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates;
		/// <summary>
		/// Value-less node that only gives businessDayConvention a parent element.
		/// </summary>
		public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments;
			public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments_businessDayConvention;
		
			
		
		
		/// <summary>
		/// Grid control on the dates tab. Its name marks it as display-only, unlike the table
		/// above, which carries the XML adapter.
		/// </summary>
		public Property_Grid EquityValuationDates__GuiOnly;
		
	
		/// <summary>
		/// Table of interim payment dates in the Swbml document, mapped like the valuation table.
		/// </summary>
		public Property_DataTable returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates;
		public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments;			
			public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessDayConvention;
			/// <summary>
			/// Value-less node that contains the single businessCenter string declared below.
			/// </summary>
			public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters;
				public Property_WithoutControl_String returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter;
				
		
		
		/// <summary>
		/// Grid control for the payment dates. It is built like the valuation grid.
		/// </summary>
		public Property_Grid EquityPaymentDates__GuiOnly;		
		
		/// <summary>
		/// Creation order matters: each adapter names an earlier property as its parent or
		/// preceding sibling. For example, dateAdjustments is created before businessDayConvention,
		/// and businessDayConvention before businessCenters.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo",
			ruleSet.__EQ_SW_SchedulingMethodListDateEntry, "BulletEquityNo", ruleSet.__EQ_SW_SchedulingMethodListDateEntry.IsBulletEquityNo) 
		{
			
			__EQ_SW_SchedulingMethodListDateEntry = ruleSet.__EQ_SW_SchedulingMethodListDateEntry;
			__EQ_SW_SchedulingMethodListDateEntry._BulletEquityNo = this;
			
			// Both date tables hang under nodes owned by the EQ_SW bullet-equity No extension,
			// reached through the scheduling method. That extension must therefore be built before
			// this one.
			__EQ_SW_BulletEquityNo __EQ_SW_BulletEquityNo = __EQ_SW_SchedulingMethodListDateEntry.__EQ_SW_SchedulingMethod.__EQ_SW._BulletEquity._No;
			
		
			// Appended as the last child of the shared info_data_swbScheduleFrequencies node. The
			// element name is the literal in the third argument.
			info_data_swbScheduleFrequencies_swbReturnLegValuationDate = new Property_WithoutControl_WithoutValue(this, "info_data_swbScheduleFrequencies_swbReturnLegValuationDate",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, __EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies, "swbReturnLegPaymentDate")));
			// The seven codes keep their given order, shortest to longest, because sorting is
			// switched off right after construction. The default is 1m, and the control is placed
			// relative to EQ_SW's return type control.
			info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity",
				"Equity Leg Periodicity", null, new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.returnLeg_return_ReturnType), new string[] { "1d", "1w", "2w", "1m", "3m", "6m", "1y" }, "1m", IsValuePropagatedToTradeSetLegs.False); info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity.AreTheDisplayedItemsSorted = false;
			// Inserted as the first child, so periodMultiplier always precedes period inside the
			// node.
			info_data_swbScheduleFrequencies_swbReturnLegValuationDate_PeriodMultiplier = new Property_WithoutControl_String(this, "info_data_swbScheduleFrequencies_swbReturnLegValuationDate_PeriodMultiplier",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Info, info_data_swbScheduleFrequencies_swbReturnLegValuationDate, "periodMultiplier", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
			// Placed after the multiplier sibling, which is why the multiplier must be declared
			// first. The resulting XML order is periodMultiplier, then period.
			info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Period = new Property_WithoutControl_String(this, "info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Period",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Info, info_data_swbScheduleFrequencies_swbReturnLegValuationDate, "period", info_data_swbScheduleFrequencies_swbReturnLegValuationDate_PeriodMultiplier, new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
			
			
			
		
		#region returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates
			// Each row of this table holds one unadjustedDate. The table is mapped to the
			// adjustableDates element under the valuationDates node of the EQ_SW bullet-equity No
			// extension.
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates = new Property_DataTable(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates",
				new DataTableColumnDescription[] { new DataTableColumnDescription("unadjustedDate", DataTableColumnDataType.Date, "yyyy-MM-dd") },
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Swbml, __EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates, "adjustableDates")));

			
			// Appended after the date entries as the last child of adjustableDates.
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates, "dateAdjustments")));
			// Inserted first inside dateAdjustments with the constant value FOLLOWING and no
			// attributes. It takes no user input.
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments_businessDayConvention",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates_datesAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(), null)));
			
			// One read-only-style date column. The grid is laid out with absolute coordinates on
			// EQ_SW's dates tab.
			EquityValuationDates__GuiOnly = new Property_Grid(this, "EquityValuationDates__GuiOnly", "Equity Valuation Dates",
				new GridColumnDescription [] { 
			        new GridColumnDescription("unadjustedDate", "Equity Valuation Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false)
				}, 
				null,
				new PropertyControlLayout_Absolute(RuleSet.__EQ_SW._tab__Dates, 155, 13, 21, 21, 150, 359, 21, 44, 4), true);
		#endregion

			
		#region returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates
			// Payment-date counterpart of the valuation table, mapped under paymentDatesInterim.
			// Its column is labelled Equity Interim Payment.
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates = new Property_DataTable(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates",
				new GridColumnDescription [] { 
			        new GridColumnDescription("unadjustedDate", "Equity Interim Payment", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false)
				},																		
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Swbml, __EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim, "adjustableDates")));
			
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates, "dateAdjustments")));
			// Constant FOLLOWING, as on the valuation side, and the first child of
			// dateAdjustments.
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessDayConvention",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments, "businessDayConvention", "FOLLOWING", new XmlAttributeDefinition_None(), null)));
			// Placed after businessDayConvention, giving the order businessDayConvention,
			// businessCenters inside dateAdjustments. Unlike the valuation side, payment dates
			// carry this extra branch.
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters = new Property_WithoutControl_WithoutValue(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments, "businessCenters", returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessDayConvention)));
			// The business center string is inserted first in businessCenters. The instance class
			// below keeps its value in step with EQ_SW's MonetaryBusinessCenter.
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter = new Property_WithoutControl_String(this, "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters, "businessCenter", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
			// Takes the same arguments as the valuation grid except two layout coordinates, which
			// place it separately on the same dates tab.
			EquityPaymentDates__GuiOnly = new Property_Grid(this, "EquityPaymentDates__GuiOnly", "Equity Payment Dates",
				new GridColumnDescription [] { 
			        new GridColumnDescription("unadjustedDate", "Equity Payment Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false)
				}, 
				null,
				new PropertyControlLayout_Absolute(RuleSet.__EQ_SW._tab__Dates, 155, 13, 184, 21, 150, 359, 184, 44, 4), true);
		#endregion			
			
		}
	}
	
	/// <summary>
	/// Per-trade instance of this variant. It owns typed property instances for the periodicity,
	/// the period fields, the business center, the two date tables and the two grids.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ : TypedExtensionInstance
	{

		/// <summary>
		/// Parent instance. Delete uses it to clear the parent's link back to this object.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
		
		/// <summary>
		/// Shared rule-set declaration. Each property instance reads its own definition from it
		/// when constructed.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo TypedExtension;
		
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity;
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier;
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period;
				
		
		/// <summary>
		/// Holds the business center instance, which mirrors EQ_SW's MonetaryBusinessCenter.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter;
		
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates;

		
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityValuationDates__GuiOnly EquityValuationDates__GuiOnly;
		
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates;
		
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityPaymentDates__GuiOnly EquityPaymentDates__GuiOnly;
		
		/// <summary>
		/// TypedExtension is assigned before any property instance is built, because each one reads
		/// its definition from TypedExtension in its base constructor. Declarations without a value
		/// or control, such as dateAdjustments, get no instance here.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
			: base(__eq_sw_schedulingMethodListDateEntry_, __eq_sw_schedulingMethodListDateEntry_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo) 
		{
			
			__EQ_SW_SchedulingMethodListDateEntry_ = __eq_sw_schedulingMethodListDateEntry_;
			// Lets the parent entry and sibling property classes reach this instance through
			// _BulletEquityNo_.
			__EQ_SW_SchedulingMethodListDateEntry_._BulletEquityNo_ = this;
			
			TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo;
		
			
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity(this);
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier(this);
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period(this);
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter(this);
			
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates(this);
			
			EquityValuationDates__GuiOnly = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityValuationDates__GuiOnly(this);
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates(this);
			EquityPaymentDates__GuiOnly = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityPaymentDates__GuiOnly(this);
			
		
		}

		/// <summary>
		/// Tears down the property instances in reverse creation order, calling each one's Delete
		/// before dropping the reference. It then unlinks from the parent and finally runs the base
		/// cleanup.
		/// </summary>
		public override void Delete()
		{
			
			EquityPaymentDates__GuiOnly.Delete();
			EquityPaymentDates__GuiOnly = null;
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates.Delete();
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates = null;
			
			EquityValuationDates__GuiOnly.Delete();
			EquityValuationDates__GuiOnly = null;
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates.Delete();
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates = null;
			
			// This Delete also unsubscribes from MonetaryBusinessCenter's ValueChangedEvent.
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter.Delete();
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter = null;
			
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period.Delete();
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period = null;
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier.Delete();
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier = null;
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity.Delete();
			swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity = null;
			
			TypedExtension = null;
			// Clears the parent's link so the parent no longer reaches a deleted instance.
			__EQ_SW_SchedulingMethodListDateEntry_._BulletEquityNo_ = null;
			__EQ_SW_SchedulingMethodListDateEntry_ = null;
			base.Delete();
		}
	}
	
	/// <summary>
	/// Periodicity combo box instance, the place where a periodicity change fans out to related
	/// values.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity : TypedPropertyInstance_ItemList_Constant
	{
		
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_schedulingMethodListDateEntry_BulletEquityNo_) : base(__eq_sw_schedulingMethodListDateEntry_BulletEquityNo_, __eq_sw_schedulingMethodListDateEntry_BulletEquityNo_.TypedExtension.info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity) 
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_schedulingMethodListDateEntry_BulletEquityNo_;
		
		}
		
		public override void Delete()
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
			base.Delete();
		}
		
		/// <summary>
		/// Walks up from this variant to the EQ_SW instance: this instance, then its list-date
		/// entry, then its scheduling method.
		/// </summary>
		private __EQ_SW_ __eq_sw_ { get { return __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_; } }
		
		/// <summary>
		/// Runs when the user picks a periodicity. It mirrors the value to the info periodicity and
		/// splits it into period and multiplier. It then copies it to the fixed-rate leg when
		/// present and refreshes the roll convention when present, and recomputes dates last so the
		/// computation sees every updated field.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			
			// Picking the default 1m never writes back. If Info_EquityLegPeriodicity is 1m and the
			// user picks 3m, Info becomes 3m; if Info is 3m and the user picks 1m, Info stays 3m.
			if (Value != "1m" && __eq_sw_.Info_EquityLegPeriodicity.Value != Value)
			{
				__eq_sw_.Info_EquityLegPeriodicity.Value = Value;
			}


			// Passes false as the last argument, matching the false used by
			// ConvertXmlSavingValuesToPeriodicity when the Period class rebuilds the code on load.
			PeriodicityXmlSavingValues periodicityXmlSavingValues = __EQ_SW_.ConvertPeriodicityToXmlSavingValues(Value, false);
		
			
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period.Value =			
				periodicityXmlSavingValues.Period;
			
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier.Value =
				periodicityXmlSavingValues.PeriodMultiplier;

			// Both the fixed-rate entry and its No instance can be absent, so each is checked
			// before the interest-leg periodicity is set to the same code.
			if (__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_ != null && __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_._No_ != null)
			{
				__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_._No_.interestLeg_Periodicity.Value = Value;
			}
			
			// The roll convention lives on the BEFR entry's RCReturnGui contributor. The entry and
			// the contributor are each checked, since either may be missing.
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_._BEFR_;
			if (__EQ_SW_SchedulingMethodListDateEntry_BEFR_ != null)
			{
				IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ contributor = __EQ_SW_SchedulingMethodListDateEntry_BEFR_._Contributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_;
				if (contributor != null)
				{
					__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui__swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg = contributor.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg;
					// The item list is rebuilt before the value is re-initialized, so the value is
					// chosen from choices that reflect the new periodicity.
					swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg.InitializeItemList();
					swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg.InitializeValue();
				}
			}

			
			// Date computation runs last, after period, multiplier, the other leg and the roll
			// convention hold the new periodicity.
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.ComputeDates();
			
		}


		/// <summary>
		/// Seeds the combo box from EQ_SW's Info_EquityLegPeriodicity. A null or empty info value
		/// leaves the current Value untouched.
		/// </summary>
		public override void InitializeValue()
		{
			
			string eqrtPeriodicity = __eq_sw_.Info_EquityLegPeriodicity.Value;
			if (!String.IsNullOrEmpty(eqrtPeriodicity))
			{
				Value = eqrtPeriodicity;
			}
		}

		/// <summary>
		/// Returns true, after showing a message box, when IsListedExpiries is on and the new code
		/// ends with d or w. For example, 1d or 2w is turned down, while 1m or 1y gives false. When
		/// IsListedExpiries is off, every code gives false.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			

			if (__eq_sw_.IsListedExpiries.ValueBoolean)
			{
				if (((string)newValue).EndsWith("d") || ((string)newValue).EndsWith("w"))
				{
					MessageBox.Show("Daily (D) and Weekly (W) periodicities are not allowed for Listed-Like Expiry Equity Swaps.", "Wrong Periodicity", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return true;
				}
			}

			return false;
		}

	}
	
	/// <summary>
	/// String instance for periodMultiplier. It has no logic of its own: the Periodicity instance
	/// writes it, and the Period instance reads it on load.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier : TypedPropertyInstance_String
	{

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_) : base(__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_, __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.TypedExtension.info_data_swbScheduleFrequencies_swbReturnLegValuationDate_PeriodMultiplier) 
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_;
		}
		
		public override void Delete()
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
			base.Delete();
		}
		
	}

	/// <summary>
	/// String instance for period. On load it turns the stored period and multiplier back into a
	/// periodicity code.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period : TypedPropertyInstance_String
	{

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_) : base(__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_, __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.TypedExtension.info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Period) 
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_;
		
		}
		
		public override void Delete()
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
			base.Delete();
		}
		
		/// <summary>
		/// Reads the multiplier's current value, so the result is only right if the multiplier has
		/// already been loaded; in the XML, periodMultiplier precedes period. The rebuilt code is
		/// assigned to the Periodicity instance.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			string periodMultiplier = __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_PeriodMultiplier.Value;
			string period = Value;
			
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity.Value = __EQ_SW_.ConvertXmlSavingValuesToPeriodicity(period, periodMultiplier, false);
		}

	}

	/// <summary>
	/// String instance for the payment dates' businessCenter. It mirrors EQ_SW's shared
	/// MonetaryBusinessCenter in both directions.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter : TypedPropertyInstance_String
	{

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;
		/// <summary>
		/// Shared EQ_SW property this instance subscribes to. It is held so Delete can unsubscribe
		/// from the same object.
		/// </summary>
		private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;

		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_) : base(__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_, __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates_datesAdjustments_businessCenters_BusinessCenter) 
		{
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_;

			monetaryBusinessCenter = __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
			// From now on, every change to the monetary business center is copied into this
			// property.
			monetaryBusinessCenter.ValueChangedEvent += monetaryBusinessCenter_ValueChangedEvent;
		}

		public override void Delete()
		{
			// Unsubscribes before the reference is dropped; otherwise the shared property would
			// keep calling into a deleted instance.
			monetaryBusinessCenter.ValueChangedEvent -= monetaryBusinessCenter_ValueChangedEvent;
			monetaryBusinessCenter = null;
			__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
			base.Delete();
		}

		/// <summary>
		/// Copies the monetary business center's new value into this property's Value.
		/// </summary>
		private void monetaryBusinessCenter_ValueChangedEvent()
		{
			this.Value = monetaryBusinessCenter.Value;
		}
	
		/// <summary>
		/// The flow here reverses: a business center read from the XML is pushed into the shared
		/// property through InitializeDuringTheLoading.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			monetaryBusinessCenter.InitializeDuringTheLoading(Value);
		}

		/// <summary>
		/// Starts from the shared property's current value, so a new instance matches EQ_SW's
		/// business center.
		/// </summary>
		public override void InitializeValue()
		{
			Value = monetaryBusinessCenter.Value;
		}
	}

}
