/*
 * Defines a combined extension that inherits from both the EU and the DS extensions and adds the
 * dividend-swap properties it needs, each mapped to a node under the SWBML dividend leg or fixed
 * leg. The GUI instance class wires the two parent instances to itself and creates one typed
 * property instance for each property. Edits then flow through those property instances. A new
 * payment delay rewrites every dividend period's payment date. The two percentage properties
 * convert between a 0-100 display scale and a 0-1 XML scale. The DividendPeriods grid keeps the
 * FixedPayments table, the DS start and end dates and each row's FixedAmount (open units times
 * fixed strike) in step with its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // -------------------------------------------------------------------------------------------------------
    // Brief description of the '__EQ_EU_DS' extension
    // -------------------------------------------------------------------------------------------------------
    //
    // '_EQ_EU_DS' inherits from '(BaseInfo._EQ_EU)__EQ_EU' and '(BaseInfo._EQ_DS) __EQ_DS'.
    // It benefits from all the properties of these two parents.


    public class __EQ_EU_DS : MultiInheritingModeDocumentTypeExtension
    {
        /// <summary>
        /// Parent extensions taken from the rule set; the constructor also hands each parent a
        /// back-reference to this combined extension.
        /// </summary>
        public __EQ_EU __EQ_EU;
        public __EQ_DS __EQ_DS;

        // Control layout management specific to the '__EQ_EU_DS' class

        public Property_TextEdit_Integer PaymentDelayInWorkingDays;
        /// <summary>
        /// These two percentages are shown and entered on a 0-100 scale, but their instance classes
        /// convert them to and from a 0-1 scale for the XML.
        /// </summary>
        public Property_TextEdit_Decimal DeclaredCashDividendPercentage;
        public Property_TextEdit_Decimal DeclaredCashEquivalentDividendPercentage;

        // Dividend Period Grid property

        public Property_Grid DividendPeriods;

        // FixedPayments data table (not being managed in a separate standard tab)

        public Property_DataTable FixedPayments;

        // Join child extensions

        public __EQ_DS_SH_EU _SH;
        public __EQ_DS_IN_EU _IN;


        // Constructor

        public __EQ_EU_DS(RuleSet dataStorage)
            : base(dataStorage, "EQ_EU_DS", new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "DS"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_DS, "EU"))
        {
            // Each parent is given a back-reference, so code that starts from either the EU or the
            // DS extension can reach this combined one.
            __EQ_EU = dataStorage.__EQ_EU; __EQ_EU._DS = this;
            __EQ_DS = dataStorage.__EQ_DS; __EQ_DS._EU = this;

            // This property is built with no XML adapter (null). Its value lives in each dividend
            // period's periodMultiplier column, is read back by Compute after loading, and is
            // pushed into the rows when it changes.
            PaymentDelayInWorkingDays = new Property_TextEdit_Integer(this, "PaymentDelayInWorkingDays",
                "Paym. delay in working days", null, new PropertyControlLayout_RelativeToUp(__EQ_DS.SettlementCurrency),
                IsValuePropagatedToTradeSetLegs.False);

            // The declaredCashDividendPercentage node goes under the dividend leg node, placed
            // right after the node of the SettlementCurrency property.
            var infoDeclaredCashDividendPercentageAdaptingXML = new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_DS.dividendLeg,
                "declaredCashDividendPercentage", __EQ_DS.SettlementCurrency, new XmlValueExtractor_NodeValue());

            DeclaredCashDividendPercentage = new Property_TextEdit_Decimal(this, "DeclaredCashDividendPercentage",
                "Declared Cash Div. %", new PropertyXmlAdapter(infoDeclaredCashDividendPercentageAdaptingXML),
                new PropertyControlLayout_RelativeToUp(PaymentDelayInWorkingDays), IsValuePropagatedToTradeSetLegs.False);

            // This node is chained after the previous property, so the XML order under the
            // dividend leg is settlement currency, then the declared cash percentage, then this
            // equivalent percentage.
            var infoDeclaredCashEquivalentDividendPercentageAdaptingXML = new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_DS.dividendLeg,
                "declaredCashEquivalentDividendPercentage", DeclaredCashDividendPercentage,
                new XmlValueExtractor_NodeValue());
            DeclaredCashEquivalentDividendPercentage = new Property_TextEdit_Decimal(this, "DeclaredCashEquivalentDividendPercentage",
                "Declar. Cash Equiv. Div. %", new PropertyXmlAdapter(infoDeclaredCashEquivalentDividendPercentageAdaptingXML),
                new PropertyControlLayout_RelativeToUp(DeclaredCashDividendPercentage),
                IsValuePropagatedToTradeSetLegs.False);

            // Each dividendPeriod element becomes one grid row. The fourth argument refers to the
            // number of an earlier entry, which nests nodes such as relativeDate under
            // paymentDate. The last argument names the DataTable column that receives the value.
            // The periodMultiplier column carries the payment delay that PaymentDelayInWorkingDays
            // reads and writes.
            var infoDividendPeriodsAdaptingXML = new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Swbml, __EQ_DS.dividendLeg,
                    DeclaredCashEquivalentDividendPercentage, null, "dividendPeriod",
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(null, "id", "", null, "PeriodId"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(1, "unadjustedStartDate", "", null, "StartDate"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(2, "unadjustedEndDate", "", null, "EndDate"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(null, "id", "", 2, "unadjustedEndDateId"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(3, "dateAdjustments", null),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(4, "businessDayConvention", "NotApplicable", 3),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(5, "fixedStrike", "", null, "FixedStrike"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(6, "paymentDate", null),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(null, "id", "", 6, "paymentDateId"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(7, "relativeDate", null, 6),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(8, "periodMultiplier", "", 7, "periodMultiplier"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(9, "period", "D", 7),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(10, "businessDayConvention", "FOLLOWING", 7),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(11, "dateRelativeTo", null, 7),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(null, "href", "", 11, "dateRelativeTo")
                );


            // RowUpdated reads priorCellValues by position: 1 is StartDate, 2 is EndDate, 3 is
            // FixedStrike and 4 is FixedAmount. RowDeleted reads position 0 as PeriodId.
            // Reordering these columns breaks those reads. FixedAmount and PaymentDate are filled
            // by code in the instance class rather than by the XML mapping above.
            var columnDescriptions = new GridColumnDescription[] 
            {
                new GridColumnDescription("PeriodId", "Id", DataTableColumnDataType.Long, "d#0", false, false),
                new GridColumnDescription("StartDate", "Start Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false),
                new GridColumnDescription("EndDate", "End Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false),
                new GridColumnDescription("FixedStrike", "Fixed Strike", DataTableColumnDataType.Decimal,
                    "###,###,###,###,###,###,###,###,##0.00####", true, false),
                new GridColumnDescription("FixedAmount", "Fixed Amount", DataTableColumnDataType.Decimal, "###,###,###,###,###,###,###,###,##0.00", true, true),
                new GridColumnDescription("PaymentDate", "Payment Date", DataTableColumnDataType.Date, "yyyy-MM-dd", true, true),
                new GridColumnDescription("unadjustedEndDateId", null, DataTableColumnDataType.Long, "e#0", true, false),
                new GridColumnDescription("paymentDateId", null, DataTableColumnDataType.Long, "p#0", true, false),
                new GridColumnDescription("periodMultiplier", null, DataTableColumnDataType.Long, null, true, false),
                new GridColumnDescription("dateRelativeTo", null, DataTableColumnDataType.Long, "e#0", true, false)
            };
            // The grid sits on the DS extension's Deal tab at a fixed position.
            DividendPeriods = new Property_Grid(this, "DividendPeriods", "Dividend Periods",
                columnDescriptions, new PropertyXmlAdapter(infoDividendPeriodsAdaptingXML), new PropertyControlLayout_Absolute(__EQ_DS._tab__Deal, 155, 13, 10, 116, 950, 274, 10, 164, 33),
                false);

            // inner data table: FixedPayments

            var columnDescriptions2 = new DataTableColumnDescription[]
            {
                new DataTableColumnDescription("Href", DataTableColumnDataType.Long, "p#0"),
                new DataTableColumnDescription("Currency", DataTableColumnDataType.String, null),
                new DataTableColumnDescription("Amount", DataTableColumnDataType.Decimal, "###,###,###,###,###,###,###,###,##0.00"),
            };

            // Each fixedPayment element goes under the fixed leg, after the
            // LEReceivingFixedNegociatedDividends node. Its Href column holds the same value as a
            // dividend period's PeriodId. The grid's row events use that value with Rows.Find to
            // locate the matching payment.
            var infoFixedPayments = new XmlAdaptingInfo_DataTable(TypeOfXmlDocument.Swbml, __EQ_DS.fixedLeg, this.RuleSet.__EQ_DS.LEReceivingFixedNegociatedDividends,
                    null, "fixedPayment",
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(1, "paymentAmount", null), //1
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(2, "currency", "", 1, "Currency"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(3, "amount", "", 1, "Amount"),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(4, "paymentDate", null), //4
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(5, "periodMultiplier", "0", 4), //periodMultiplier
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(6, "period", "D", 4), //period
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(7, "businessDayConvention", "NONE", 4), //businessDayConvention
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(8, "dateRelativeTo", null, 4),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(null, "href", "", 8, "Href") //relativeTo
                );
            // No control layout is given, so this table is never edited directly. It changes only
            // through the DividendPeriods row events.
            FixedPayments = new Property_DataTable(this, "FixedPayments", columnDescriptions2, new PropertyXmlAdapter(infoFixedPayments));
        }

    }

    // ------------------------------------------------
    // Extension new classes to be used within the GUI
    // ------------------------------------------------

    public class __EQ_EU_DS_ : TypedExtensionInstance
    {
        /// <summary>
        /// Parent instances; the constructor sets their back-references to this instance and Delete
        /// clears them.
        /// </summary>
        public __EQ_EU_ __EQ_EU_;
        public __EQ_DS_ __EQ_DS_;

        // Dowcasting to get the extension to embody

        public __EQ_EU_DS TypedExtension;
       
        // Extension control layout support for __EQ_EU_DS

        public __EQ_EU_DS__PaymentDelayInWorkingDays PaymentDelayInWorkingDays;
        public __EQ_EU_DS__DeclaredCashDividendPercentage DeclaredCashDividendPercentage;
        public __EQ_EU_DS__DeclaredCashEquivalentDividendPercentage DeclaredCashEquivalentDividendPercentage;
        public __EQ_EU_DS__DividendPeriods DividendPeriods;

        // New data table property to edit

        public __EQ_EU_DS__FixedPayments FixedPayments;

        // Join child extensions

        public __EQ_DS_SH_EU_ _SH_;
        public __EQ_DS_IN_EU_ _IN_;

        // Constructor using the extension to host directly

        public __EQ_EU_DS_(__EQ_EU_ __eq_eu, __EQ_DS_ __eq_op)
            : base(__eq_eu, __eq_eu.RuleSet.__EQ_EU_DS)
        {
            // Gives the EU and DS parent instances back-references to this instance.
            // DividendPeriods later reaches data such as SettlementCurrency and the open units
            // through __EQ_DS_.
            __EQ_EU_ = __eq_eu; __EQ_EU_._DS_ = this;
            __EQ_DS_ = __eq_op; __EQ_DS_._EU_ = this;

            // TypedExtension must be set before the property instances below are built, because
            // each of their constructors reads its property from __eq_eu_ds_.TypedExtension.
            TypedExtension = RuleSet.__EQ_EU_DS;

            // All five property instances exist once construction ends. Their event handlers reach
            // one another through this instance's fields, for example DividendPeriods using
            // PaymentDelayInWorkingDays and FixedPayments.
            PaymentDelayInWorkingDays = new __EQ_EU_DS__PaymentDelayInWorkingDays(this);
            DeclaredCashDividendPercentage = new __EQ_EU_DS__DeclaredCashDividendPercentage(this);
            DeclaredCashEquivalentDividendPercentage = new __EQ_EU_DS__DeclaredCashEquivalentDividendPercentage(this);
            DividendPeriods = new __EQ_EU_DS__DividendPeriods(this);
            FixedPayments = new __EQ_EU_DS__FixedPayments(this);
        }

        // Constructor using the extension to host

        public __EQ_EU_DS_(_MasterAgreementSelecting_ _mas_)
            : this(_mas_.___._EQ_._EU_, _mas_.___._EQ_._DS_)
        {
        }

        /// <summary>
        /// Releases the property instances first, then detaches from both parents, and finally lets
        /// the base class delete itself.
        /// </summary>
        public override void Delete()
        {
            PaymentDelayInWorkingDays.Delete(); PaymentDelayInWorkingDays = null;
            DeclaredCashDividendPercentage.Delete(); DeclaredCashDividendPercentage = null;
            DeclaredCashEquivalentDividendPercentage.Delete(); DeclaredCashEquivalentDividendPercentage = null;
            DividendPeriods.Delete(); DividendPeriods = null;
            FixedPayments.Delete(); FixedPayments = null;
            TypedExtension = null;

            // Clears the parents' back-references so neither parent keeps reaching this deleted
            // instance.
            __EQ_DS_._EU_ = null; __EQ_DS_ = null;
            __EQ_EU_._DS_ = null; __EQ_EU_ = null;
            base.Delete();
        }
    }

    // ------------------------------------------
    // Property's '__EQ_EU_DS__' extensions
    // ------------------------------------------
    
    public class __EQ_EU_DS__PaymentDelayInWorkingDays : TypedPropertyInstance_Integer
    {
        public __EQ_EU_DS_ __EQ_EU_DS_;

        public __EQ_EU_DS__PaymentDelayInWorkingDays(__EQ_EU_DS_ __eq_eu_ds_)
            : base(__eq_eu_ds_, __eq_eu_ds_.TypedExtension.PaymentDelayInWorkingDays)
        {
            __EQ_EU_DS_ = __eq_eu_ds_;
        }

        public override void Delete()
        {
            __EQ_EU_DS_ = null;
            base.Delete();
        }

        /// <summary>
        /// Default of 3 working days. Compute also falls back to it when the dividend period table
        /// has no rows.
        /// </summary>
        public override void InitializeValue()
        {
             ValueInteger = 3L;
        }

        /// <summary>
        /// Copies the new delay into every dividend period row's periodMultiplier. It then
        /// recomputes each row's PaymentDate from that row's EndDate, the delay, the "F" code and
        /// the EQ holiday days. With no rows, nothing changes. ValueInteger.Value is read directly,
        /// which relies on BeforeChanging having refused an empty entry.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            Int32 paymentDelayInWorkingDays = ((int)ValueInteger.Value);

            string endDate = null;

            var t = __EQ_EU_DS_.DividendPeriods.ValueDataTable;
            endDate = "EndDate";

            foreach (DataRow dividendPeriodRow in t.Rows)
            {

                // A 'PaymentDelay' has now been introduced into the SWBML

                dividendPeriodRow["periodMultiplier"] = paymentDelayInWorkingDays;


                // Each row must hold a DateTime in EndDate, because the cast has no DBNull branch.
                var unadjustedEndDateRef = (DateTime)dividendPeriodRow[endDate];

                dividendPeriodRow["PaymentDate"] = SeveralWorkingDaysJumper.Compute(
                    unadjustedEndDateRef, paymentDelayInWorkingDays, "F",
                    DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }

        }

        /// <summary>
        /// Recovers the delay after an XML load; ValueChanged_WhileLoadingFromXml in
        /// DividendPeriods calls it. Only the first row is read, since
        /// ValueChanged_OccuringInTheGui writes the same delay into every row.
        /// </summary>
        public void Compute(DataTable dataTable)
        {
            if( dataTable.Rows.Count==0)
            {
                this.InitializeValue();
                return;
            }
            // The cell is unboxed as Int64, which matches the Long type declared for the
            // periodMultiplier column.
            ValueInteger = (Int64)(dataTable.Rows[0]["periodMultiplier"]);
        }

        /// <summary>
        /// Returning true refuses the edit and returning false accepts it. The new value arrives as
        /// text and is cast to string. Text that is not an integer makes Int64.Parse throw instead
        /// of returning true.
        /// </summary>
        public override bool BeforeChanging(Object oldValue, object newValue)
        {
            if ((String)newValue == "")
            {
                MessageBox.Show("The value of 'Payment delay in working days' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
                return (true);
            }
            // For example, "-1" is refused with the message, while "0" passes, so a zero-day delay
            // is allowed.
            if (Int64.Parse((String)newValue, CultureInfo.InvariantCulture) < 0)
            {
                MessageBox.Show("The value of 'Payment delay in working days' must be positive.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
                return (true);
            }
            return (false);
        }
    }
    
    public class __EQ_EU_DS__DeclaredCashDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_EU_DS_ __EQ_EU_DS_;

        public __EQ_EU_DS__DeclaredCashDividendPercentage(__EQ_EU_DS_ __eq_eu_ds_)
            : base(__eq_eu_ds_, __eq_eu_ds_.TypedExtension.DeclaredCashDividendPercentage)
        {
            __EQ_EU_DS_ = __eq_eu_ds_;
        }

        public override void Delete()
        {
            __EQ_EU_DS_ = null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            // 100 on the display scale becomes "1.0" in the XML after ProcessGuiValue.
            ValueDecimal = 100.0m;
        }

        /// <summary>
        /// Refuses null, empty text and any value outside 0.01 to 100.00 inclusive. For example,
        /// 0.005 and 100.01 are refused while 0.01 and 100 pass. Text that does not parse as a
        /// decimal makes decimal.Parse throw.
        /// </summary>
        public override bool BeforeChanging(object oldValue, object newValue)
        {
            // To facilitate the support, we store here an explicit messages and the _decimal_ type is forced explicitly.

            if (newValue == null)
            {
                MessageBox.Show("The 'DeclaredCashDividendPercentage' must be a valid number between 0.01 and 100.00 included");
                return true;
            }

            var _newValue_ = (string)newValue;

            if (_newValue_ == "")
            {
                MessageBox.Show("The 'DeclaredCashDividendPercentage' must be a valid number between 0.01 and 100.00 included");
                return true;
            }



            var newValue_ = decimal.Parse(_newValue_, CultureInfo.InvariantCulture);

            if (newValue_ < 0.01m || newValue_ > 100.00m)
            {
                MessageBox.Show("The 'DeclaredCashDividendPercentage' must be a valid number between 0.01 and 100.00 included");
                return (true);
            }
            return (false);
        }

        // allow receiving and providing values on a 0.0-100.00 base while SWBML trend ut a 0.0-1.0 base

        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            // Converts the XML 0-1 scale to the display scale: "0.85" times 100.0m gives 85.000,
            // which is formatted as "85.000".
            var valueReadFromTheXML_decimal = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
            valueReadFromTheXML_decimal *= 100.0m;
             valueReadFromTheXML = valueReadFromTheXML_decimal.ToString(CultureInfo.InvariantCulture);
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {

            // Converts the display value back to the XML scale using the "0.0###" format, which
            // keeps one to four decimals. For example, 85 becomes "0.85" and 100 becomes "1.0".
            // 12.34567 becomes 0.1234567, which is written as "0.1235" and reads back as 12.35.
            var valueReadFromTheGUI_decimal = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
            valueReadFromTheGUI_decimal /= 100.0m;
            valueReadFromTheGUI = valueReadFromTheGUI_decimal.ToString("0.0###", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Same scale conversions as the cash dividend percentage, but this class overrides no
    /// BeforeChanging, so it adds no range check of its own.
    /// </summary>
    public class __EQ_EU_DS__DeclaredCashEquivalentDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_EU_DS_ __EQ_EU_DS_;

        public __EQ_EU_DS__DeclaredCashEquivalentDividendPercentage(__EQ_EU_DS_ __eq_eu_ds_)
            : base(__eq_eu_ds_, __eq_eu_ds_.TypedExtension.DeclaredCashEquivalentDividendPercentage)
        {
            __EQ_EU_DS_ = __eq_eu_ds_;
        }

        public override void Delete()
        {
            __EQ_EU_DS_ = null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            ValueDecimal = 100.0m;
        }

        // allow receiving and providing values on a 0.0-100.00 base while SWBML trend ut a 0.0-1.0 base

        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            // Scales the XML value up by 100, for example "0.5" becomes "50.00".
            var valueReadFromTheXML_decimal = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
            valueReadFromTheXML_decimal *= 100.0m;


            valueReadFromTheXML = valueReadFromTheXML_decimal.ToString(CultureInfo.InvariantCulture);
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {

            // Scales the display value down by 100 and writes it with one to four decimals, for
            // example 50 becomes "0.5".
            var valueReadFromTheGUI_decimal = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
            valueReadFromTheGUI_decimal /= 100.0m;

            valueReadFromTheGUI = valueReadFromTheGUI_decimal.ToString("0.0###", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Grid row events here keep FixedPayments in step with the dividend periods, push the first
    /// start date and the last end date into the DS StartOn and EndOn properties, and recompute the
    /// derived PaymentDate and FixedAmount cells.
    /// </summary>
    public class __EQ_EU_DS__DividendPeriods : TypedPropertyInstance_DataTable
    {
        public __EQ_EU_DS_ __EQ_EU_DS_;

        public __EQ_EU_DS__DividendPeriods(__EQ_EU_DS_ __eq_eu_ds_)
            : base(__eq_eu_ds_, __eq_eu_ds_.TypedExtension.DividendPeriods)
        {
            __EQ_EU_DS_ = __eq_eu_ds_;
        }

        public override void Delete()
        {
            __EQ_EU_DS_ = null;
            base.Delete();
        }

        /// <summary>
        /// After an XML load, rebuilds the properties derived from the grid, including the payment
        /// delay, which has no XML adapter of its own.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            __EQ_EU_DS_.__EQ_DS_.NumberOfYears.Compute(this.ValueDataTable);
            __EQ_EU_DS_.__EQ_DS_.StartOn.Compute(this.ValueDataTable);
            __EQ_EU_DS_.__EQ_DS_.EndOn.Compute(this.ValueDataTable);
            __EQ_EU_DS_.PaymentDelayInWorkingDays.Compute(this.ValueDataTable);
        }

        /// <summary>
        /// Adds a fixed payment linked to the new period through Href = PeriodId. It takes the DS
        /// settlement currency and the row's current FixedAmount, which may be DBNull for a fresh
        /// row.
        /// </summary>
        public override void RowInserted(DataRow dividendPeriodRow)
        {
            var _dataTable = __EQ_EU_DS_.FixedPayments.ValueDataTable;

            var newRow = _dataTable.NewRow();
            newRow["Href"] = dividendPeriodRow["PeriodId"];
            newRow["Currency"] = __EQ_EU_DS_.__EQ_DS_.SettlementCurrency.Value;
            newRow["Amount"] = dividendPeriodRow["FixedAmount"];

            _dataTable.Rows.Add(newRow);
        }

        public override void RowUpdated(DataRow updatedDividendPeriodRow, object[] priorCellValues)
        {
            // PeriodId is compared with 1 and with the row count, which assumes periods are
            // numbered 1 to n in row order. For example, with 4 periods, an EndDate change on
            // PeriodId 4 also moves EndOn.
            var updatedDividendPeriodIndex = (long)updatedDividendPeriodRow["PeriodId"];

            if (updatedDividendPeriodIndex == 1)
            {
                var updatedStartDate = (DateTime)updatedDividendPeriodRow["StartDate"];
                var priorStartDate = (DateTime)priorCellValues[1];

                if (updatedStartDate != priorStartDate)
                {
                    __EQ_EU_DS_.__EQ_DS_.StartOn.ValueDate = updatedStartDate;
                }
            }

            // A changed end date always recomputes this row's PaymentDate with the current delay,
            // whether or not the row is the last one.
            var updatedEndDate = (DateTime)updatedDividendPeriodRow["EndDate"];
            var priorEndDate = (DateTime)priorCellValues[2];

            if (updatedEndDate != priorEndDate)
            {

                if (updatedDividendPeriodIndex == this.ValueDataTable.Rows.Count)
                {
                    __EQ_EU_DS_.__EQ_DS_.EndOn.ValueDate = updatedEndDate;
                }

                updatedDividendPeriodRow["PaymentDate"] = SeveralWorkingDaysJumper.Compute(
                    updatedEndDate, (int)(__EQ_EU_DS_.PaymentDelayInWorkingDays.ValueInteger),
                    "F",
                    DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }

            // FixedStrike

            var updatedFixedStrike = (updatedDividendPeriodRow["FixedStrike"] == DBNull.Value) ? (decimal?)null : (decimal)updatedDividendPeriodRow["FixedStrike"];
            // When the strike changes, FixedAmount becomes open units times strike, for example
            // 1000 × 2.50 = 2500.00. If either value is missing, it becomes DBNull. The deal
            // description is then recomputed.
            var priorFixedStrike = (priorCellValues[3] == DBNull.Value) ? (decimal?)null : (decimal)priorCellValues[3];

            if (updatedFixedStrike != priorFixedStrike)
            {

                var openUnits = __EQ_EU_DS_.__EQ_DS_._Contributor__of__EQ_DS_OpenUnits_._OpenUnits_.XmlValue_WriteOnly.ValueInteger;
                if (openUnits != null && updatedFixedStrike != null)
                {
                    updatedDividendPeriodRow["FixedAmount"] = (decimal)openUnits * updatedFixedStrike;
                }
                else
                {
                    updatedDividendPeriodRow["FixedAmount"] = DBNull.Value;
                }

                __EQ_EU_DS_.__EQ_DS_.DealDescription.Compute();

            }


            // FixedAmount: we have to update the FixedPayments in parallel 

            var updatedFixedAmount = (updatedDividendPeriodRow["FixedAmount"] == DBNull.Value) ? (decimal?)null : (decimal)updatedDividendPeriodRow["FixedAmount"];
            // The check runs after the strike step, so a strike edit that changed FixedAmount also
            // reaches the linked FixedPayments Amount. If no payment has a matching Href, nothing
            // is updated.
            var priorFixedAmount = (priorCellValues[4] == DBNull.Value) ? (decimal?)null : (decimal)priorCellValues[4];

            if (updatedFixedAmount != priorFixedAmount)
            {
                var fixedPaymentRow = __EQ_EU_DS_.FixedPayments.ValueDataTable.Rows.Find(updatedDividendPeriodRow["PeriodId"]);
                if (fixedPaymentRow != null)
                {
                    fixedPaymentRow["Amount"] = updatedDividendPeriodRow["FixedAmount"];
                }
            }

        }

        /// <summary>
        /// deletedCellValues[0] is the PeriodId, which identifies the linked fixed payment to
        /// remove.
        /// </summary>
        public override void RowDeleted(Object[] deletedCellValues)
        {
            var _dataTable = __EQ_EU_DS_.FixedPayments.ValueDataTable;

            var rowToBeDeleted = _dataTable.Rows.Find(deletedCellValues[0]);

            _dataTable.Rows.Remove(rowToBeDeleted);
        }

        /// <summary>
        /// Fills in values the XML may lack. PaymentDate comes from EndDate plus the row's
        /// periodMultiplier. FixedAmount is reconciled with open units times strike. AcceptChanges
        /// commits each FixedAmount correction, so that correction does not leave the row marked as
        /// modified after loading.
        /// </summary>
        public override void RowLoadedFromXml(DataRow loadedDataRow)
        {
            // If the 'PaymentDate' does not exist, we create one on the base of the end date of the dividend period

            DateTime unadjustedEndDate = (DateTime)loadedDataRow["EndDate"];

            if (loadedDataRow["PaymentDate"] == DBNull.Value)
            {
                loadedDataRow["PaymentDate"] = SeveralWorkingDaysJumper.Compute(
                unadjustedEndDate, Convert.ToInt32(loadedDataRow["periodMultiplier"]),
                "F",
                DocumentTypeInstance._MasterAgreementSelecting_._EQ_.HolidayDays);
            }

            // Update the 'FixedAmount' as needed.

            var openUnits = __EQ_EU_DS_.__EQ_DS_._Contributor__of__EQ_DS_OpenUnits_._OpenUnits_.XmlValue_WriteOnly.ValueInteger;
            // For example, with 200 open units and a strike of 1.5, FixedAmount is set to 300
            // unless it already holds 300.
            var fixedStrike = (loadedDataRow["FixedStrike"] == DBNull.Value) ? (decimal?)null : (decimal)loadedDataRow["FixedStrike"];

            if (openUnits != null && fixedStrike != null)
            {
                var fixedAmount = (decimal)openUnits * fixedStrike;
                if (loadedDataRow["FixedAmount"] == DBNull.Value || (decimal)loadedDataRow["FixedAmount"] != fixedAmount)
                {
                    loadedDataRow["FixedAmount"] = fixedAmount;
                    loadedDataRow.AcceptChanges();
                }
            }
            else if (loadedDataRow["FixedAmount"] != DBNull.Value)
            {
                loadedDataRow["FixedAmount"] = DBNull.Value;
                loadedDataRow.AcceptChanges();
            }
        }

        // Return null if changing is allowed or a text if not.

        public override string RowChanging(string focusedColumnName, int focusedRowHandle, object value)
        {
            // Returns a message to refuse the edit, or null to allow it. Dates must stay ordered
            // within a row, and adjacent periods may touch but not overlap: if the prior period
            // ends on day D, a start on D is allowed but a start on the day before is not.
            switch (focusedColumnName)
            {
                case "StartDate":
                    {
                        // focusedRowHandle is used directly as a position in ValueDataTable.Rows,
                        // so grid row order must match table row order.
                        var newStartDate = (DateTime)value;
                        var actualEndDate = (DateTime)ValueDataTable.Rows[focusedRowHandle]["EndDate"];
                        if (newStartDate >= actualEndDate)
                        {
                            return "The 'Start Date' of a given period must be strictly inferior to the 'End Date' of the same period.";
                        }
                        if (focusedRowHandle != 0)
                        {
                            var previousEndDate = (DateTime)ValueDataTable.Rows[focusedRowHandle - 1]["EndDate"];
                            if (newStartDate < previousEndDate)
                            {
                                return "The 'Start Date' of a given period must be superior or equal to the 'End Date' of the prior period.";
                            }
                        }
                        break;
                    }

                case "EndDate":
                    {
                        var newEndDate = (DateTime)value;
                        var actualStartDate = (DateTime)ValueDataTable.Rows[focusedRowHandle]["StartDate"];
                        if (newEndDate <= actualStartDate)
                        {
                            return "The 'End Date' of a given period must be strictly superior to the 'Start Date' of the same period.";
                        }
                        // The last row has no next period, so only its own start date limits its
                        // end date.
                        if (focusedRowHandle < ValueDataTable.Rows.Count - 1)
                        {
                            var nextStartDate = (DateTime)ValueDataTable.Rows[focusedRowHandle + 1]["StartDate"];
                            if (newEndDate > nextStartDate)
                            {
                                return "The 'End Date' of a given period must be inferior or equal to the 'Start Date' of the next period.";
                            }
                        }
                        break;
                    }

                case "FixedStrike":
                    {
                        // A null strike, which clears the cell, is allowed, but zero or a negative
                        // strike is refused.
                        if (value != null && (decimal)value <= 0m)
                        {
                            return "The 'Fixed Strike' must be positive.";
                        }
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Recomputes FixedAmount in every row from a share or basket count. A null count, or a row
        /// with no strike, sets that row's amount to DBNull.
        /// </summary>
        public void ComputeFixedAmounts(long? numberOfSharesOrBaskets)
        {

            foreach (DataRow dividendPeriodRow in ValueDataTable.Rows)
            {
                if (numberOfSharesOrBaskets != null)
                {

                    if (dividendPeriodRow["FixedStrike"] != DBNull.Value)
                    {
                        // For example, 500 shares with a strike of 1.20 gives 600.00.
                        dividendPeriodRow["FixedAmount"] = (long)numberOfSharesOrBaskets * (decimal)dividendPeriodRow["FixedStrike"];
                    }
                    else
                    {
                        dividendPeriodRow["FixedAmount"] = DBNull.Value;
                    }
                }
                else
                {
                    dividendPeriodRow["FixedAmount"] = DBNull.Value;
                }
            }
        }
    }
}
