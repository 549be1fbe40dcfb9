/*
 * Models equity-derivative reference data as nine tables joined by seven named relations. Areas
 * and currencies are parents of exchanges, and exchanges are parents of holidays and underlyings.
 * Underlyings are parents of indexes and shares by ReutersCode, and indexes are parents of index
 * futures. InitTables registers every table before any relation, and each relation names its
 * tables and columns by string. The row classes walk these links with Parent and Children by
 * relation name. BusinessCenter is joined to nothing.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The underlyings of equity derivatives with their exchange, the exchange's holidays, the index
    /// futures and the business centers (the client's underlying data set "Equity").
    /// </summary>
    public class Equity : TypedDataSetBase
    {
        /// <summary>
        /// Each accessor looks up its table by the name that table gives its base constructor.
        /// AreaDataTable and the other table types here are nested in Equity, so they are distinct
        /// types from the like-named Area table of InterestLegRate, which has different columns.
        /// </summary>
        public AreaDataTable Area => this.Get<AreaDataTable>("Area");
        public CurrencyDataTable Currency => this.Get<CurrencyDataTable>("Currency");
        public BusinessCenterDataTable BusinessCenter => this.Get<BusinessCenterDataTable>("BusinessCenter");
        public ExchangeDataTable Exchange => this.Get<ExchangeDataTable>("Exchange");
        public HolidayDataTable Holiday => this.Get<HolidayDataTable>("Holiday");
        public UnderlyingDataTable Underlying => this.Get<UnderlyingDataTable>("Underlying");
        public IndexDataTable Index => this.Get<IndexDataTable>("Index");
        public IndexFutureDataTable IndexFuture => this.Get<IndexFutureDataTable>("IndexFuture");
        public ShareDataTable Share => this.Get<ShareDataTable>("Share");

        /// <summary>
        /// All nine tables are registered first. The Relation calls below name tables and columns
        /// as strings, and every name they use is already registered by the time they run.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<AreaDataTable>();
            this.Table<CurrencyDataTable>();
            this.Table<BusinessCenterDataTable>();
            this.Table<ExchangeDataTable>();
            this.Table<HolidayDataTable>();
            this.Table<UnderlyingDataTable>();
            this.Table<IndexDataTable>();
            this.Table<IndexFutureDataTable>();
            this.Table<ShareDataTable>();
            // The arguments run: relation name, parent table, parent column, child table, child
            // column. The accessors show this, since AreaRow.GetExchangeRows returns children and
            // ExchangeRow.AreaRow returns the parent. Here Area.Code is matched to
            // Exchange.AreaCode.
            this.Relation("FK_Area_Exchange", "Area", "Code", "Exchange", "AreaCode");
            this.Relation("FK_Currency_Exchange", "Currency", "Code", "Exchange", "CurrencyCode");
            // Exchange is the parent of two tables, Holiday and Underlying, and each joins through
            // its own ExchangeCode column.
            this.Relation("FK_Exchange_Holiday", "Exchange", "Code", "Holiday", "ExchangeCode");
            this.Relation("FK_Exchange_Underlying", "Exchange", "Code", "Underlying", "ExchangeCode");
            // Underlying is the parent of both Index and Share on ReutersCode. Those two tables
            // are keyed on ReutersCode alone, so one underlying maps to at most one Index row and
            // one Share row, even though GetIndexRows and GetShareRows return arrays.
            this.Relation("FK_Underlying_Index", "Underlying", "ReutersCode", "Index", "ReutersCode");
            this.Relation("FK_Underlying_Share", "Underlying", "ReutersCode", "Share", "ReutersCode");
            // Index futures are children of Index, not Underlying. IndexFutureRow.IndexRow
            // therefore resolves a future's ReutersCode against Index.ReutersCode.
            this.Relation("FK_Index_IndexFuture", "Index", "ReutersCode", "IndexFuture", "ReutersCode");
        }

        public class AreaDataTable : TypedTable<AreaRow>
        {
            public AreaDataTable() : base("Area") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            public AreaRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class AreaRow : TypedRow
        {
            internal AreaRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            /// <summary>
            /// Follows FK_Area_Exchange to the exchanges whose AreaCode equals this row's Code. The
            /// name string must match the one given in InitTables.
            /// </summary>
            public ExchangeRow[] GetExchangeRows() => this.Children<ExchangeRow>("FK_Area_Exchange");
        }

        public class CurrencyDataTable : TypedTable<CurrencyRow>
        {
            public CurrencyDataTable() : base("Currency") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Key("Code");
            }
            public CurrencyRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class CurrencyRow : TypedRow
        {
            internal CurrencyRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            /// <summary>
            /// This uses the same pattern over FK_Currency_Exchange: exchanges whose CurrencyCode
            /// equals this currency's Code.
            /// </summary>
            public ExchangeRow[] GetExchangeRows() => this.Children<ExchangeRow>("FK_Currency_Exchange");
        }

        /// <summary>
        /// BusinessCenter takes part in no relation. Its rows are reached only through FindByCode.
        /// </summary>
        public class BusinessCenterDataTable : TypedTable<BusinessCenterRow>
        {
            public BusinessCenterDataTable() : base("BusinessCenter") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            public BusinessCenterRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class BusinessCenterRow : TypedRow
        {
            internal BusinessCenterRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }

        public class ExchangeDataTable : TypedTable<ExchangeRow>
        {
            public ExchangeDataTable() : base("Exchange") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Column<string>("AreaCode");
                this.Column<string>("CurrencyCode");
                // BusinessCenterCode has no relation to the BusinessCenter table, so ExchangeRow
                // has no accessor for it. To get the centre's row, pass this value to
                // BusinessCenter.FindByCode.
                this.Column<string>("BusinessCenterCode");
                // CashSettlementDelay is the only integer column in this data set. The string
                // columns that follow are stored and returned as they are, with no parsing in this
                // class.
                this.Column<int>("CashSettlementDelay");
                this.Column<string>("ExpiryDirectionIfHoliday");
                this.Column<string>("ShareOptionExpiryDayInMonthCode");
                this.Column<string>("IndexOptionExpiryDayInMonthCode");
                this.Key("Code");
            }
            public ExchangeRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class ExchangeRow : TypedRow
        {
            internal ExchangeRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            public string CurrencyCode { get => this.Get<string>("CurrencyCode"); set => this.Set("CurrencyCode", value); }
            public string BusinessCenterCode { get => this.Get<string>("BusinessCenterCode"); set => this.Set("BusinessCenterCode", value); }
            public int CashSettlementDelay { get => this.Get<int>("CashSettlementDelay"); set => this.Set("CashSettlementDelay", value); }
            public string ExpiryDirectionIfHoliday { get => this.Get<string>("ExpiryDirectionIfHoliday"); set => this.Set("ExpiryDirectionIfHoliday", value); }
            public string ShareOptionExpiryDayInMonthCode { get => this.Get<string>("ShareOptionExpiryDayInMonthCode"); set => this.Set("ShareOptionExpiryDayInMonthCode", value); }
            public string IndexOptionExpiryDayInMonthCode { get => this.Get<string>("IndexOptionExpiryDayInMonthCode"); set => this.Set("IndexOptionExpiryDayInMonthCode", value); }
            /// <summary>
            /// These two properties return parent rows through the relations declared in
            /// InitTables. For example, FK_Area_Exchange takes this row's AreaCode back to the Area
            /// row with that Code.
            /// </summary>
            public AreaRow AreaRow => this.Parent<AreaRow>("FK_Area_Exchange");
            public CurrencyRow CurrencyRow => this.Parent<CurrencyRow>("FK_Currency_Exchange");
            /// <summary>
            /// Lists the holidays whose ExchangeCode equals this exchange's Code. Holiday has no
            /// Find method, so this is the path this class gives for reading an exchange's
            /// holidays.
            /// </summary>
            public HolidayRow[] GetHolidayRows() => this.Children<HolidayRow>("FK_Exchange_Holiday");
        }

        public class HolidayDataTable : TypedTable<HolidayRow>
        {
            public HolidayDataTable() : base("Holiday") { }

            protected override void InitColumns()
            {
                this.Column<string>("ExchangeCode");
                // Holiday dates are held as strings, so sorting or filtering on this column in the
                // data set compares text, not calendar dates.
                this.Column<string>("Date");
                // The key pairs ExchangeCode with Date, so each exchange has at most one row for a
                // given date string.
                this.Key("ExchangeCode", "Date");
            }
        }

        public class HolidayRow : TypedRow
        {
            internal HolidayRow(DataRowBuilder builder) : base(builder) { }

            public string ExchangeCode { get => this.Get<string>("ExchangeCode"); set => this.Set("ExchangeCode", value); }
            public string Date { get => this.Get<string>("Date"); set => this.Set("Date", value); }
            public ExchangeRow ExchangeRow => this.Parent<ExchangeRow>("FK_Exchange_Holiday");
        }

        public class UnderlyingDataTable : TypedTable<UnderlyingRow>
        {
            public UnderlyingDataTable() : base("Underlying") { }

            protected override void InitColumns()
            {
                this.Column<string>("ReutersCode");
                this.Column<string>("Name");
                this.Column<string>("Isin");
                this.Column<string>("ExchangeCode");
                // ReutersCode is this table's key, and it is the parent column of both
                // FK_Underlying_Index and FK_Underlying_Share.
                this.Key("ReutersCode");
            }
            public UnderlyingRow FindByReutersCode(string ReutersCode) => this.FindRow(ReutersCode);
        }

        public class UnderlyingRow : TypedRow
        {
            internal UnderlyingRow(DataRowBuilder builder) : base(builder) { }

            public string ReutersCode { get => this.Get<string>("ReutersCode"); set => this.Set("ReutersCode", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string Isin { get => this.Get<string>("Isin"); set => this.Set("Isin", value); }
            public string ExchangeCode { get => this.Get<string>("ExchangeCode"); set => this.Set("ExchangeCode", value); }
            /// <summary>
            /// Isin is the only column of UnderlyingRow that has a null test here.
            /// </summary>
            public bool IsIsinNull() => this.Null("Isin");
            public ExchangeRow ExchangeRow => this.Parent<ExchangeRow>("FK_Exchange_Underlying");
            public IndexRow[] GetIndexRows() => this.Children<IndexRow>("FK_Underlying_Index");
            /// <summary>
            /// Share and Index rows share their ReutersCode with this row, so a share's name, ISIN
            /// and exchange are read through the parent UnderlyingRow.
            /// </summary>
            public ShareRow[] GetShareRows() => this.Children<ShareRow>("FK_Underlying_Share");
        }

        public class IndexDataTable : TypedTable<IndexRow>
        {
            public IndexDataTable() : base("Index") { }

            protected override void InitColumns()
            {
                this.Column<string>("ReutersCode");
                // FuturePointValue is a decimal column, and IsFuturePointValueNull tests whether
                // it holds a value.
                this.Column<decimal>("FuturePointValue");
                this.Key("ReutersCode");
            }
            public IndexRow FindByReutersCode(string ReutersCode) => this.FindRow(ReutersCode);
        }

        public class IndexRow : TypedRow
        {
            internal IndexRow(DataRowBuilder builder) : base(builder) { }

            public string ReutersCode { get => this.Get<string>("ReutersCode"); set => this.Set("ReutersCode", value); }
            public decimal FuturePointValue { get => this.Get<decimal>("FuturePointValue"); set => this.Set("FuturePointValue", value); }
            public bool IsFuturePointValueNull() => this.Null("FuturePointValue");
            public UnderlyingRow UnderlyingRow => this.Parent<UnderlyingRow>("FK_Underlying_Index");
            public IndexFutureRow[] GetIndexFutureRows() => this.Children<IndexFutureRow>("FK_Index_IndexFuture");
        }

        public class IndexFutureDataTable : TypedTable<IndexFutureRow>
        {
            public IndexFutureDataTable() : base("IndexFuture") { }

            protected override void InitColumns()
            {
                this.Column<string>("ReutersCode");
                this.Column<string>("ExpiryDate");
                // The key combines ReutersCode and ExpiryDate, so one index can have several
                // futures, one per expiry string. For example, one code with two expiry strings is
                // stored as two rows sharing that code.
                this.Key("ReutersCode", "ExpiryDate");
            }
            /// <summary>
            /// Returns the ExpiryDate DataColumn itself, taken from Columns by name, for callers
            /// that need the column rather than a row's value. This table has no Find method.
            /// </summary>
            public DataColumn ExpiryDateColumn => this.Columns["ExpiryDate"];
        }

        public class IndexFutureRow : TypedRow
        {
            internal IndexFutureRow(DataRowBuilder builder) : base(builder) { }

            public string ReutersCode { get => this.Get<string>("ReutersCode"); set => this.Set("ReutersCode", value); }
            public string ExpiryDate { get => this.Get<string>("ExpiryDate"); set => this.Set("ExpiryDate", value); }
            public bool IsExpiryDateNull() => this.Null("ExpiryDate");
            /// <summary>
            /// ExpiryDate is the only column in this data set with both a null test and a method
            /// that sets it to null.
            /// </summary>
            public void SetExpiryDateNull() => this.SetNull("ExpiryDate");
            public IndexRow IndexRow => this.Parent<IndexRow>("FK_Index_IndexFuture");
        }

        public class ShareDataTable : TypedTable<ShareRow>
        {
            public ShareDataTable() : base("Share") { }

            protected override void InitColumns()
            {
                this.Column<string>("ReutersCode");
                this.Key("ReutersCode");
            }
            /// <summary>
            /// Share holds nothing but its key, so a row only marks an underlying's ReutersCode as
            /// a share.
            /// </summary>
            public ShareRow FindByReutersCode(string ReutersCode) => this.FindRow(ReutersCode);
        }

        public class ShareRow : TypedRow
        {
            internal ShareRow(DataRowBuilder builder) : base(builder) { }

            public string ReutersCode { get => this.Get<string>("ReutersCode"); set => this.Set("ReutersCode", value); }
            public UnderlyingRow UnderlyingRow => this.Parent<UnderlyingRow>("FK_Underlying_Share");
        }
    }
}
