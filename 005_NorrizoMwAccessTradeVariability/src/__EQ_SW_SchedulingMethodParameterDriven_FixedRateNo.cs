/*
 * Declares the No option of the FixedRate choice under parameter-driven scheduling. It pairs a GUI
 * periodicity list with Swbml-bound properties for the interest leg's reset frequency, fixing
 * dates and payment calculation frequency. The rule-level constructor builds these properties in
 * document order, each anchored to a parent node and, where needed, to the sibling it follows. The
 * per-trade instance wraps the seven value-carrying properties in typed instances. A periodicity
 * picked in the GUI is split into multiplier and period, copied into both frequency blocks, and
 * followed by dependent refreshes and a date recompute; loading from XML reverses the split.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo : MonoInheritingModeSupplementExtensionOptional
    {
        #region Dependent Inherited Instances
        /// <summary>
        /// Rule-level FixedRate parent, taken from the rule set. The constructor stores this object
        /// in the parent's _No slot, and the instance-side Delete clears the matching _No_ slot.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRate __EQ_SW_SchedulingMethodParameterDriven_FixedRate;
        #endregion

        /// <summary>
        /// The only field here with a user-facing list. Its chosen code is not itself bound to the
        /// document; the instance layer copies it into the four frequency string properties that
        /// are.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Constant interestLeg_Periodicity;

        /// <summary>
        /// This multiplier and the period field below form the reset-frequency pair. Both are
        /// filled from the periodicity choice and read back when loading.
        /// </summary>
        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier;

        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period;

        /// <summary>
        /// Value-less container fields like this one only shape the document; they carry no data
        /// and get no typed instance on the per-trade side.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates;

        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate;

        /// <summary>
        /// The one editable integer in the fixing-dates block, entered directly by the user rather
        /// than derived from the periodicity.
        /// </summary>
        public Property_TextEdit_Integer interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier;

        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_period;

        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dayType;

        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessDayConvention;

        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessCenters;

        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter;

        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dateRelativeTo;


        /// <summary>
        /// The payment calculation-frequency pair mirrors the reset-frequency pair above and
        /// receives the same two strings on every GUI change.
        /// </summary>
        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier;

        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period;

        #region Constructors
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo(RuleSet ruleSet)
            :
            base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_FixedRateNo", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRate, "No")
        {
            #region Parent Inheriter Extension
            __EQ_SW_SchedulingMethodParameterDriven_FixedRate = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRate;
            __EQ_SW_SchedulingMethodParameterDriven_FixedRate._No = this;
            #endregion

            #region local properties
            // P1 is the ParameterDriven extension that owns the reset-frequency and
            // payment-frequency parent nodes. P2 is the EQ_SW root reached through the scheduling
            // method; it owns the reset-dates node and the ParameterDriven reset frequency used as
            // an anchor below.
            __EQ_SW_SchedulingMethodParameterDriven P1 = __EQ_SW_SchedulingMethodParameterDriven_FixedRate.__EQ_SW_SchedulingMethodParameterDriven;
            __EQ_SW P2 = P1.__EQ_SW_SchedulingMethod.__EQ_SW;
            #endregion

            // Offers eight codes with "1m" preselected, in the order written in the array. It is
            // laid out below the interest-leg termination date control, and its value is not
            // propagated to trade-set legs.
            interestLeg_Periodicity = new Property_ComboBox_WithoutDisplayedItems_Constant
                   (this, "interestLeg_Periodicity", "Interest Leg Periodicity",
                   null,
                                              new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate),
                               new string[] { "1d", "1w", "2w", "1m", "3m", "6m", "1y", "1t" },
                   "1m", IsValuePropagatedToTradeSetLegs.False);
            interestLeg_Periodicity.AreTheDisplayedItemsSorted = false;


            // The reset-frequency multiplier is inserted as the first child of P1's resetFrequency
            // node, and the node text is its value. The period property below names this field as
            // its sibling, so this one must be created first.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier = new Property_WithoutControl_String(this, "InterestLeg_PeriodMultiplier",
                   #region xml adapter
                               new PropertyXmlAdapter(
                #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_InsertAsFirst(
                               TypeOfXmlDocument.Swbml,

                               #region Contextual Parameters

                               P1.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency,
                               "periodMultiplier",
                               new XmlValueExtractor_NodeValue()
                               #endregion
                                                  )
                #endregion
                       )
                #endregion
               ,
                   IsValuePropagatedToTradeSetLegs.False);

            // The period element follows the multiplier inside the same resetFrequency node. Its
            // sibling argument is the field assigned just above, so moving this statement earlier
            // would pass null as the anchor.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period = new Property_WithoutControl_String(this, "InterestLeg_Period",
                   #region xml adapter
                               new PropertyXmlAdapter(
                #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_AfterSibling(
                               TypeOfXmlDocument.Swbml,

                               #region Contextual Parameters

                               P1.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency,
                               "period",
                               interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier,
                               new XmlValueExtractor_NodeValue()
                               #endregion
                                                  )
                #endregion
                       )
                #endregion
               ,
                   IsValuePropagatedToTradeSetLegs.False);

            // This container places the fixingDates element inside P2's resetDates node, after the
            // ParameterDriven reset-frequency property. Every relativeDate property below nests
            // inside it, so it is built before all of them.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates",

                   #region xml adapter
                       new PropertyXmlAdapter(
                           #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_AfterSibling(

                           TypeOfXmlDocument.Swbml,

                           #region Contextual Parameters
                           P2.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates,
                           "fixingDates",

                           P2._SchedulingMethod._ParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency
                           #endregion
                                                      )
                               #endregion
                   )
            #endregion
            );

            // relativeDate is inserted as the first child of fixingDates. The next six properties
            // all use it as their parent and fix their order by naming one another as siblings.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_InsertAsFirst(
            TypeOfXmlDocument.Swbml,
            #region Contextual Parameters
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates,
            "relativeDate"
            #endregion
            )));
            // The user types an integer offset here; it is stored as the first child of
            // relativeDate and taken from that node's text on load. The control is laid out under
            // the equity payment offset control, and its label is the text shown in the GUI.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier = new Property_TextEdit_Integer
                           (this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier",
                           "Interest Pay.-to-Fix. offset",
                   #region xml adapter
                               new PropertyXmlAdapter(
                #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_InsertAsFirst(
                               TypeOfXmlDocument.Swbml,

                               #region Contextual Parameters

                               interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate,
                               "periodMultiplier",
                               new XmlValueExtractor_NodeValue()
                               #endregion
                                                  )
                #endregion
                       )
                #endregion
               ,
                              new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.EquityPaymentOffset),
                           IsValuePropagatedToTradeSetLegs.False);

            // From here each element names the previous property as its sibling, giving the order
            // periodMultiplier, period, dayType, businessDayConvention, businessCenters,
            // dateRelativeTo. This period element always carries the fixed text "D" with no
            // attribute.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_period = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_period",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(
            TypeOfXmlDocument.Swbml,
            #region Contextual Parameters
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate,
            "period",
            "D",
            new XmlAttributeDefinition_None(),
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier,
            null
            #endregion
            )));
            // Fixed text "CurrencyBusiness", placed after the period element; the user cannot
            // change it.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dayType = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dayType",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(
            TypeOfXmlDocument.Swbml,
            #region Contextual Parameters
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate,
            "dayType",
            "CurrencyBusiness",
            new XmlAttributeDefinition_None(),
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_period,
            null
            #endregion
            )));
            // Fixed text "PRECEDING", placed after dayType.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessDayConvention",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(
            TypeOfXmlDocument.Swbml,
            #region Contextual Parameters
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate,
            "businessDayConvention",
            "PRECEDING",
            new XmlAttributeDefinition_None(),
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dayType,
            null
            #endregion
            )));
            // Empty container placed after businessDayConvention. Its single businessCenter child
            // is declared next and must be built after it, since that child names this field as
            // its parent.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessCenters = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessCenters",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(
            TypeOfXmlDocument.Swbml,
            #region Contextual Parameters
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate,
            "businessCenters",
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessDayConvention
            #endregion
            )));

            // The business center code is the node text of the first child of businessCenters. It
            // has no control, so this form gives no direct way to edit it.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter = new Property_WithoutControl_String(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter",
                   #region xml adapter
                               new PropertyXmlAdapter(
                #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_InsertAsFirst(
                               TypeOfXmlDocument.Swbml,

                               #region Contextual Parameters

                               interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessCenters,
                               "businessCenter",
                               new XmlValueExtractor_NodeValue()
                               #endregion
                                                  )
                #endregion
                       )
                #endregion
               ,
                   IsValuePropagatedToTradeSetLegs.False);

            // Closes relativeDate after businessCenters with an element that carries a unique href
            // attribute set to "interestLegPaymentDates" and no text.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_dateRelativeTo",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(
            TypeOfXmlDocument.Swbml,
            #region Contextual Parameters
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate,
            "dateRelativeTo",
            new XmlAttributeDefinition_Unique("href", "interestLegPaymentDates"),
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_businessCenters,
            null
            #endregion
            )));

            // Same multiplier-then-period pattern as the reset frequency, this time under P1's
            // payment calculationPeriodFrequency node. The period field below anchors to this one,
            // so the order of the two statements matters.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier = new Property_WithoutControl_String(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier",
                   #region xml adapter
                               new PropertyXmlAdapter(
                #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_InsertAsFirst(
                               TypeOfXmlDocument.Swbml,

                               #region Contextual Parameters

                               P1.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency,
                               "periodMultiplier",
                               new XmlValueExtractor_NodeValue()
                               #endregion
                                                  )
                #endregion
                       )
                #endregion
               ,
                   IsValuePropagatedToTradeSetLegs.False);

            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period = new Property_WithoutControl_String(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period",
                   #region xml adapter
                               new PropertyXmlAdapter(
                #region (1) Occuring in the swbml document
                           new XmlAdaptingInfo_AfterSibling(
                               TypeOfXmlDocument.Swbml,

                               #region Contextual Parameters

                               P1.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency,
                               "period",
                               interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier,
                               new XmlValueExtractor_NodeValue()
                               #endregion
                                                  )
                #endregion
                       )
                #endregion
               ,
                   IsValuePropagatedToTradeSetLegs.False);
        }
        #endregion
    }

    #region TypedExtensionInstance
    /// <summary>
    /// Per-trade counterpart of the No extension. It links to the FixedRate_ instance and keeps one
    /// typed instance for each value-carrying property; the value-less containers and fixed-text
    /// elements get none.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ : TypedExtensionInstance
    {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ __EQ_SW_SchedulingMethodParameterDriven_FixedRate_;
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo TypedExtension;

        /// <summary>
        /// The periodicity instance drives the other six: its GUI handler writes the four frequency
        /// strings through these fields.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_Periodicity interestLeg_Periodicity;

        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier;


        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period;

        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier;

        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter;

        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier;

        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period;

        /// <summary>
        /// TypedExtension is assigned before any typed property is created. The Periodicity
        /// constructor reads TypedExtension.interestLeg_Periodicity, which would dereference null
        /// if it ran earlier.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_(__EQ_SW_SchedulingMethodParameterDriven_FixedRate_ __eq_sw_schedulingMethodParameterDriven_FixedRate_)
            :
            base(__eq_sw_schedulingMethodParameterDriven_FixedRate_, __eq_sw_schedulingMethodParameterDriven_FixedRate_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo)
        {
            __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ = __eq_sw_schedulingMethodParameterDriven_FixedRate_;
            __EQ_SW_SchedulingMethodParameterDriven_FixedRate_._No_ = this;
            TypedExtension = __EQ_SW_SchedulingMethodParameterDriven_FixedRate_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo;
            // Its GUI handler reaches the frequency fields through this owner, so during
            // construction it must not fire before the fields below are assigned.
            interestLeg_Periodicity = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_Periodicity(this);

            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier(this);


            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period(this);

            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier(this);

            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter(this);

            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier(this);


            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period(this);
        }

        /// <summary>
        /// FixedRate_ is constructed first because the next line reads _FixedRate_ from the same
        /// argument.
        /// </summary>
        public static void Build(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_)
        {
            new __EQ_SW_SchedulingMethodParameterDriven_FixedRate_(__eq_sw_schedulingMethodParameterDriven_);
            new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_(__eq_sw_schedulingMethodParameterDriven_._FixedRate_);
        }

        #region Physical Deletion
        /// <summary>
        /// Each typed property is deleted and its field cleared. Then the rule-level link and the
        /// parent's _No_ back-link are cleared before base deletion. Unlike the BEFR YesYes
        /// instance, this method leaves the FixedRate_ parent in place.
        /// </summary>
        public override void Delete()
        {
            interestLeg_Periodicity.Delete();
            interestLeg_Periodicity = null;

            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier.Delete();
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier = null;


            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period.Delete();
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period = null;

            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier.Delete();
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier = null;

            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter.Delete();
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_FixingDates_relativeDate_businessCenters_BusinessCenter = null;

            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier.Delete();
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier = null;


            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period.Delete();
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period = null;
            TypedExtension = null;
            __EQ_SW_SchedulingMethodParameterDriven_FixedRate_._No_ = null;
            __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ = null;
            base.Delete();
        }
        #endregion
    }
    #endregion

    #region TypedPropertyInstance
    /// <summary>
    /// Typed instance of the periodicity list. In the code shown, it alone keeps the four frequency
    /// strings in step with the user's choice and rebuilds the periodicity when a document is
    /// loaded.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_Periodicity : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo__interestLeg_Periodicity(__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ __eq_sw_schedulingMethodParameterDriven_FixedRateNo_)
            :
            base
            (__eq_sw_schedulingMethodParameterDriven_FixedRateNo_,
             __eq_sw_schedulingMethodParameterDriven_FixedRateNo_.TypedExtension.interestLeg_Periodicity)
        {
            __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = __eq_sw_schedulingMethodParameterDriven_FixedRateNo_;
        }

        #region Physical Deletion
        /// <summary>
        /// Drops only the owner link before base deletion; the owner clears its own reference to
        /// this object separately.
        /// </summary>
        public override void Delete()
        {
            __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ = null;
            base.Delete();
        }
        #endregion

        #region actions
        public override void ValueChanged_OccuringInTheGui()
        {
            // Turns the selected code into a multiplier and period pair through __EQ_SW_ with the
            // flag true. The reverse conversion in Compute_WhileLoadingFromXml passes the same
            // flag.
            PeriodicityXmlSavingValues periodicityXmlSavingValues =
                __EQ_SW_.ConvertPeriodicityToXmlSavingValues(Value, true);
            string xmlPeriodMultiplier = periodicityXmlSavingValues.PeriodMultiplier;
            string xmlPeriod = periodicityXmlSavingValues.Period;

            #region local definition
            // Short alias for the owning No_ instance, which holds every frequency field written
            // below.
            __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ _swp = __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
            #endregion



            // The same pair goes to the reset frequency and to the payment calculation frequency.
            // After this handler, both Swbml blocks therefore hold equal multiplier and period
            // strings.
            _swp.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_PeriodMultiplier.Value = xmlPeriodMultiplier;
            _swp.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_resetFrequency_Period.Value = xmlPeriod;
            _swp.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier.Value = xmlPeriodMultiplier;
            _swp.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_Period.Value = xmlPeriod;
            // Every code except "1t" is copied unchanged into the index-tenor periodicity of the
            // top-level EQ_SW FixedRate No instance. For "1t" that value keeps whatever it held,
            // while the frequency pairs above are still updated.
            if (Value != "1t")
                __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_._FixedRate_._No_.interestLeg_interestCalculation_indexTenor_Periodicity.Value = Value;


            #region EQ_SW_SchedulingMethodParameterDriven_BEFR Changes
            // The BEFR branch is optional. When the ParameterDriven instance has no BEFR_, or the
            // BEFR_ has no RCInterestGui contributor, the roll-convention refresh is skipped and
            // only the dates are recomputed.
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_ =
                    __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_.__EQ_SW_SchedulingMethodParameterDriven_._BEFR_;
            if (__eq_sw_schedulingMethodParameterDriven_BEFR_ != null)
            {
                IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ contributorRCBEFR = __eq_sw_schedulingMethodParameterDriven_BEFR_._Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_;
                if (contributorRCBEFR != null)
                {
                    __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention _interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention = contributorRCBEFR.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention;
                    // The item list is rebuilt before the value is reinitialized, so the value
                    // reinitialization runs against the rebuilt list rather than the previous one.
                    _interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention.InitializeItemList();
                    _interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention.InitializeValue();
                }
            }
            #endregion

            // Dates are recomputed last, after every dependent value above has been set, so the
            // computation sees the new frequencies and roll convention.
            __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.__EQ_SW_SchedulingMethodParameterDriven_FixedRate_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.ComputeDates();
        }

        #region XML Node Manipulation
        /// <summary>
        /// Rebuilds the periodicity code from a multiplier and period read from the document. Note
        /// that the converter takes the period first and the multiplier second, the reverse of this
        /// method's parameters.
        /// </summary>
        public void Compute_WhileLoadingFromXml(string periodMultiplier, string periodUpperCase)
        {
            // Once a value is present, later calls do nothing. If this is called more than once
            // during a load, only the first call made while Value is still null decides the code.
            if (Value != null) return;

            string xmlSavingValue_interestLegPeriodicity =
                __EQ_SW_.ConvertXmlSavingValuesToPeriodicity(periodUpperCase, periodMultiplier, true);


            #region local definition
            __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_ _swp = __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_;
            #endregion

            // _swp.interestLeg_Periodicity is this very object, set by the owner's constructor, so
            // the assignment sets this instance's own Value.
            _swp.interestLeg_Periodicity.Value = xmlSavingValue_interestLegPeriodicity;
        }
        #endregion
        #endregion
    }
    #endregion
}
