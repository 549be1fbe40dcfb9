/*
 * Holds the legs of one equity trade set. Each leg is a Trade row, keyed by
 * BrokerSpecificIntradayTradeId, plus a row under the same key in TradeOption, TradeEquitySwap,
 * TradeDivSwap or TradeVarSwap carrying the leg's terms. InitTables relates Trade to each of the
 * four tables on that key and turns their Id and TradeState into expression columns that read the
 * Trade row, so those two values are kept only on Trade. Two handlers on the Trade table watch for
 * a change of Id and pass it on to the product tables. Callers set Id and TradeState on TradeRow
 * and edit everything else on the product row.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The legs of one equity trade set as the client edits them: one Trade row per leg and the leg's
    /// row in the table of its product, which shows the Trade row's leg Id and state. Stored as XML
    /// in TradeSet.XmlTradeSetEqDataSet.
    /// </summary>
    public class TradeSet_EQ_DataSet : TypedDataSetBase
    {
        /// <summary>
        /// Each property fetches its table by the name its constructor passes to base. The same
        /// names appear again in InitTables' loop and in the relation names, so all must change
        /// together.
        /// </summary>
        public TradeDataTable Trade => this.Get<TradeDataTable>("Trade");
        public TradeOptionDataTable TradeOption => this.Get<TradeOptionDataTable>("TradeOption");
        public TradeEquitySwapDataTable TradeEquitySwap => this.Get<TradeEquitySwapDataTable>("TradeEquitySwap");
        public TradeDivSwapDataTable TradeDivSwap => this.Get<TradeDivSwapDataTable>("TradeDivSwap");
        public TradeVarSwapDataTable TradeVarSwap => this.Get<TradeVarSwapDataTable>("TradeVarSwap");

        /// <summary>
        /// The five tables must exist before the loop below, which relates them and sets
        /// expressions on their columns by name.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<TradeDataTable>();
            this.Table<TradeOptionDataTable>();
            this.Table<TradeEquitySwapDataTable>();
            this.Table<TradeDivSwapDataTable>();
            this.Table<TradeVarSwapDataTable>();
            // The four strings must equal the leg tables' constructor names. Each relation is
            // named after its table plus "__Trade", for example "TradeOption__Trade", and the row
            // classes below pass exactly those names to Children and Parent.
            foreach (string legTable in new[] { "TradeOption", "TradeEquitySwap", "TradeDivSwap", "TradeVarSwap" })
            {
                // Trade is the parent and the leg table the child, joined on
                // BrokerSpecificIntradayTradeId. Every leg table is keyed on that same column, so
                // one Trade row has at most one row in each leg table.
                this.Relation(legTable + "__Trade", "Trade", "BrokerSpecificIntradayTradeId", legTable, "BrokerSpecificIntradayTradeId");
                // An ADO.NET "Parent." expression resolves through the child table's parent
                // relation, so it is set only after the Relation call, and with a single parent
                // relation per leg table no relation name is needed. The column becomes computed:
                // for example, Trade row 7 with Id 2 gives TradeOption row 7 an Id of 2, and
                // setting the Trade row's Id to 3 makes the leg read 3.
                this.Tables[legTable].Columns["Id"].Expression = "Parent.Id";
                // TradeState is computed from the Trade row in the same way. The handlers below
                // watch only Id, so a TradeState change reaches the leg tables without any
                // ColumnChanged of theirs.
                this.Tables[legTable].Columns["TradeState"].Expression = "Parent.TradeState";
            }
            // An expression column raises no ColumnChanged, and a leg's Id follows its Trade row's once that row's change
            // has ended: then the new Id is told to the leg's table, whose handlers write it into the leg's trade.
            TradeRow movedTrade = null;
            this.Trade.ColumnChanged += (sender, e) => movedTrade = e.Column == this.Trade.IdColumn ? (TradeRow)e.Row : null;
            // With a direct assignment such as trade.Id = 3, RowChanged follows the ColumnChanged
            // at once. Inside BeginEdit and EndEdit it waits for EndEdit. Either way, the row and
            // the Change action must both match.
            this.Trade.RowChanged += (sender, e) =>
            {
                // Add, Delete, Commit and the other actions are ignored, as are changes of a row
                // other than the one recorded. Adding a Trade row or accepting changes therefore
                // tells no leg table anything.
                if (e.Row != movedTrade || e.Action != DataRowAction.Change)
                    return;
                // The marker is cleared before the leg tables are told. A later RowChanged for the
                // same row, without a fresh change of Id, then runs none of the loops below.
                movedTrade = null;
                // Each of the four loops covers one leg table. A Trade row with no row in a given
                // table gets an empty array, and that loop does nothing. RaiseColumnChanged names
                // "Id", the column whose expression now yields the new value.
                foreach (TradeOptionRow leg in ((TradeRow)e.Row).GetTradeOptionRows()) this.TradeOption.RaiseColumnChanged(leg, "Id");
                foreach (TradeEquitySwapRow leg in ((TradeRow)e.Row).GetTradeEquitySwapRows()) this.TradeEquitySwap.RaiseColumnChanged(leg, "Id");
                foreach (TradeDivSwapRow leg in ((TradeRow)e.Row).GetTradeDivSwapRows()) this.TradeDivSwap.RaiseColumnChanged(leg, "Id");
                foreach (TradeVarSwapRow leg in ((TradeRow)e.Row).GetTradeVarSwapRows()) this.TradeVarSwap.RaiseColumnChanged(leg, "Id");
            };
        }

        /// <summary>
        /// Trade keys its rows on BrokerSpecificIntradayTradeId and keeps Id as a separate int that
        /// may change. That change is the one the handlers in InitTables pass on to the legs.
        /// </summary>
        public class TradeDataTable : TypedTable<TradeRow>
        {
            public TradeDataTable() : base("Trade") { }

            protected override void InitColumns()
            {
                this.Column<int>("BrokerSpecificIntradayTradeId");
                this.Column<int>("Id");
                this.Column<string>("TradeState");
                this.Key("BrokerSpecificIntradayTradeId");
            }
            /// <summary>
            /// These two properties give the column objects themselves. The ColumnChanged handler
            /// compares e.Column with IdColumn by reference.
            /// </summary>
            public DataColumn BrokerSpecificIntradayTradeIdColumn => this.Columns["BrokerSpecificIntradayTradeId"];
            public DataColumn IdColumn => this.Columns["Id"];
            public TradeRow FindByBrokerSpecificIntradayTradeId(int BrokerSpecificIntradayTradeId) => this.FindRow(BrokerSpecificIntradayTradeId);
            public TradeRow NewTradeRow() => this.NewTypedRow();
            public void AddTradeRow(TradeRow row) => this.AddTypedRow(row);
            /// <summary>
            /// Only Trade has a remove method; the leg tables below have none of their own.
            /// </summary>
            public void RemoveTradeRow(TradeRow row) => this.RemoveTypedRow(row);
        }

        public class TradeRow : TypedRow
        {
            internal TradeRow(DataRowBuilder builder) : base(builder) { }

            public int BrokerSpecificIntradayTradeId { get => this.Get<int>("BrokerSpecificIntradayTradeId"); set => this.Set("BrokerSpecificIntradayTradeId", value); }
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            public string TradeState { get => this.Get<string>("TradeState"); set => this.Set("TradeState", value); }
            /// <summary>
            /// These four accessors use the relation names built in InitTables' loop. Each returns
            /// at most one row, because the child tables share Trade's key.
            /// </summary>
            public TradeOptionRow[] GetTradeOptionRows() => this.Children<TradeOptionRow>("TradeOption__Trade");
            public TradeEquitySwapRow[] GetTradeEquitySwapRows() => this.Children<TradeEquitySwapRow>("TradeEquitySwap__Trade");
            public TradeDivSwapRow[] GetTradeDivSwapRows() => this.Children<TradeDivSwapRow>("TradeDivSwap__Trade");
            public TradeVarSwapRow[] GetTradeVarSwapRows() => this.Children<TradeVarSwapRow>("TradeVarSwap__Trade");
        }

        /// <summary>
        /// TradeOption and the other three leg tables all begin with BrokerSpecificIntradayTradeId,
        /// Id and TradeState. Of these, only the first is stored; the other two are expressions
        /// that read the Trade row.
        /// </summary>
        public class TradeOptionDataTable : TypedTable<TradeOptionRow>
        {
            public TradeOptionDataTable() : base("TradeOption") { }

            protected override void InitColumns()
            {
                this.Column<int>("BrokerSpecificIntradayTradeId");
                this.Column<int>("Id");
                this.Column<string>("TradeState");
                this.Column<string>("Name");
                this.Column<string>("DerivativeType");
                this.Column<string>("SubType");
                this.Column<string>("SettlementType");
                this.Column<string>("MasterAgreement");
                this.Column<string>("OTC_or_XCH");
                this.Column<string>("LegalEntityADirection");
                // ExpiryDateYear and ExpiryDateMonth are columns of their own. No expression in
                // this class derives them from ExpiryDate, so whoever writes one of the three
                // decides what the others hold.
                this.Column<DateTime>("ExpiryDate");
                this.Column<int>("ExpiryDateYear");
                this.Column<int>("ExpiryDateMonth");
                // Strike and StrikePercentage, like PricePerOption and PricePerOptionPercentage,
                // are stored side by side, and no expression here derives one from the other.
                this.Column<decimal>("Strike");
                this.Column<decimal>("StrikePercentage");
                this.Column<string>("StrikeCurrency");
                this.Column<decimal>("PricePerOption");
                this.Column<decimal>("PricePerOptionPercentage");
                this.Column<string>("PricePerOptionCurrency");
                this.Column<long>("NumberOfOptions");
                this.Column<decimal>("Multiplier");
                this.Column<decimal>("HedgeLevel");
                this.Column<decimal>("ImpliedLevel");
                this.Column<decimal>("BasisIfAny");
                this.Column<decimal>("FX");
                this.Column<decimal>("PaymentAmount");
                this.Column<bool>("BelongsToStrategy");
                this.Column<bool>("BelongsToDeltaCrossSynthetic");
                this.Column<bool>("PreventsUpdatePropagating");
                // The key is the same value as the Trade row's key, and it is also the column the
                // TradeOption__Trade relation joins on.
                this.Key("BrokerSpecificIntradayTradeId");
            }
            /// <summary>
            /// These properties give the DataColumn objects, which a handler of this table's column
            /// events can compare by reference with e.Column.
            /// </summary>
            public DataColumn BrokerSpecificIntradayTradeIdColumn => this.Columns["BrokerSpecificIntradayTradeId"];
            public DataColumn IdColumn => this.Columns["Id"];
            public DataColumn DerivativeTypeColumn => this.Columns["DerivativeType"];
            public DataColumn SubTypeColumn => this.Columns["SubType"];
            public DataColumn SettlementTypeColumn => this.Columns["SettlementType"];
            public DataColumn MasterAgreementColumn => this.Columns["MasterAgreement"];
            public DataColumn OTC_or_XCHColumn => this.Columns["OTC_or_XCH"];
            public DataColumn LegalEntityADirectionColumn => this.Columns["LegalEntityADirection"];
            public DataColumn ExpiryDateColumn => this.Columns["ExpiryDate"];
            public DataColumn ExpiryDateYearColumn => this.Columns["ExpiryDateYear"];
            public DataColumn ExpiryDateMonthColumn => this.Columns["ExpiryDateMonth"];
            public DataColumn StrikeColumn => this.Columns["Strike"];
            public DataColumn StrikePercentageColumn => this.Columns["StrikePercentage"];
            public DataColumn PricePerOptionColumn => this.Columns["PricePerOption"];
            public DataColumn PricePerOptionPercentageColumn => this.Columns["PricePerOptionPercentage"];
            public DataColumn PricePerOptionCurrencyColumn => this.Columns["PricePerOptionCurrency"];
            public DataColumn NumberOfOptionsColumn => this.Columns["NumberOfOptions"];
            public DataColumn MultiplierColumn => this.Columns["Multiplier"];
            public DataColumn HedgeLevelColumn => this.Columns["HedgeLevel"];
            public DataColumn ImpliedLevelColumn => this.Columns["ImpliedLevel"];
            public DataColumn BasisIfAnyColumn => this.Columns["BasisIfAny"];
            public DataColumn FXColumn => this.Columns["FX"];
            public DataColumn PaymentAmountColumn => this.Columns["PaymentAmount"];
            public TradeOptionRow FindByBrokerSpecificIntradayTradeId(int BrokerSpecificIntradayTradeId) => this.FindRow(BrokerSpecificIntradayTradeId);
            /// <summary>
            /// Until a Trade row with the same BrokerSpecificIntradayTradeId exists, the Id and
            /// TradeState expressions have no parent row to read, and they stay empty.
            /// </summary>
            public TradeOptionRow NewTradeOptionRow() => this.NewTypedRow();
            public void AddTradeOptionRow(TradeOptionRow row) => this.AddTypedRow(row);
        }

        public class TradeOptionRow : TypedRow
        {
            internal TradeOptionRow(DataRowBuilder builder) : base(builder) { }

            public int BrokerSpecificIntradayTradeId { get => this.Get<int>("BrokerSpecificIntradayTradeId"); set => this.Set("BrokerSpecificIntradayTradeId", value); }
            /// <summary>
            /// Reads the value computed from the Trade row; Id is changed through TradeRow.Id, not
            /// here.
            /// </summary>
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            public string TradeState { get => this.Get<string>("TradeState"); set => this.Set("TradeState", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string DerivativeType { get => this.Get<string>("DerivativeType"); set => this.Set("DerivativeType", value); }
            public string SubType { get => this.Get<string>("SubType"); set => this.Set("SubType", value); }
            public string SettlementType { get => this.Get<string>("SettlementType"); set => this.Set("SettlementType", value); }
            public string MasterAgreement { get => this.Get<string>("MasterAgreement"); set => this.Set("MasterAgreement", value); }
            public string OTC_or_XCH { get => this.Get<string>("OTC_or_XCH"); set => this.Set("OTC_or_XCH", value); }
            public string LegalEntityADirection { get => this.Get<string>("LegalEntityADirection"); set => this.Set("LegalEntityADirection", value); }
            public DateTime ExpiryDate { get => this.Get<DateTime>("ExpiryDate"); set => this.Set("ExpiryDate", value); }
            public int ExpiryDateYear { get => this.Get<int>("ExpiryDateYear"); set => this.Set("ExpiryDateYear", value); }
            public int ExpiryDateMonth { get => this.Get<int>("ExpiryDateMonth"); set => this.Set("ExpiryDateMonth", value); }
            public decimal Strike { get => this.Get<decimal>("Strike"); set => this.Set("Strike", value); }
            public decimal StrikePercentage { get => this.Get<decimal>("StrikePercentage"); set => this.Set("StrikePercentage", value); }
            public string StrikeCurrency { get => this.Get<string>("StrikeCurrency"); set => this.Set("StrikeCurrency", value); }
            public decimal PricePerOption { get => this.Get<decimal>("PricePerOption"); set => this.Set("PricePerOption", value); }
            public decimal PricePerOptionPercentage { get => this.Get<decimal>("PricePerOptionPercentage"); set => this.Set("PricePerOptionPercentage", value); }
            public string PricePerOptionCurrency { get => this.Get<string>("PricePerOptionCurrency"); set => this.Set("PricePerOptionCurrency", value); }
            public long NumberOfOptions { get => this.Get<long>("NumberOfOptions"); set => this.Set("NumberOfOptions", value); }
            public decimal Multiplier { get => this.Get<decimal>("Multiplier"); set => this.Set("Multiplier", value); }
            public decimal HedgeLevel { get => this.Get<decimal>("HedgeLevel"); set => this.Set("HedgeLevel", value); }
            public decimal ImpliedLevel { get => this.Get<decimal>("ImpliedLevel"); set => this.Set("ImpliedLevel", value); }
            public decimal BasisIfAny { get => this.Get<decimal>("BasisIfAny"); set => this.Set("BasisIfAny", value); }
            public decimal FX { get => this.Get<decimal>("FX"); set => this.Set("FX", value); }
            public decimal PaymentAmount { get => this.Get<decimal>("PaymentAmount"); set => this.Set("PaymentAmount", value); }
            public bool BelongsToStrategy { get => this.Get<bool>("BelongsToStrategy"); set => this.Set("BelongsToStrategy", value); }
            public bool BelongsToDeltaCrossSynthetic { get => this.Get<bool>("BelongsToDeltaCrossSynthetic"); set => this.Set("BelongsToDeltaCrossSynthetic", value); }
            public bool PreventsUpdatePropagating { get => this.Get<bool>("PreventsUpdatePropagating"); set => this.Set("PreventsUpdatePropagating", value); }
            /// <summary>
            /// Decimal, int, long and DateTime getters cannot return null by their type. These
            /// Is…Null methods are how an unset column is told apart from a set value, and each
            /// Set…Null clears one column back to unset.
            /// </summary>
            public bool IsDerivativeTypeNull() => this.Null("DerivativeType");
            public void SetDerivativeTypeNull() => this.SetNull("DerivativeType");
            public bool IsSubTypeNull() => this.Null("SubType");
            public bool IsSettlementTypeNull() => this.Null("SettlementType");
            public void SetSettlementTypeNull() => this.SetNull("SettlementType");
            public bool IsMasterAgreementNull() => this.Null("MasterAgreement");
            public bool IsLegalEntityADirectionNull() => this.Null("LegalEntityADirection");
            public void SetLegalEntityADirectionNull() => this.SetNull("LegalEntityADirection");
            public bool IsExpiryDateNull() => this.Null("ExpiryDate");
            public void SetExpiryDateNull() => this.SetNull("ExpiryDate");
            public bool IsExpiryDateYearNull() => this.Null("ExpiryDateYear");
            public void SetExpiryDateYearNull() => this.SetNull("ExpiryDateYear");
            public bool IsExpiryDateMonthNull() => this.Null("ExpiryDateMonth");
            public void SetExpiryDateMonthNull() => this.SetNull("ExpiryDateMonth");
            public bool IsStrikeNull() => this.Null("Strike");
            public void SetStrikeNull() => this.SetNull("Strike");
            public bool IsStrikePercentageNull() => this.Null("StrikePercentage");
            public void SetStrikePercentageNull() => this.SetNull("StrikePercentage");
            public void SetStrikeCurrencyNull() => this.SetNull("StrikeCurrency");
            public bool IsPricePerOptionNull() => this.Null("PricePerOption");
            public void SetPricePerOptionNull() => this.SetNull("PricePerOption");
            public bool IsPricePerOptionPercentageNull() => this.Null("PricePerOptionPercentage");
            public void SetPricePerOptionPercentageNull() => this.SetNull("PricePerOptionPercentage");
            public bool IsPricePerOptionCurrencyNull() => this.Null("PricePerOptionCurrency");
            public void SetPricePerOptionCurrencyNull() => this.SetNull("PricePerOptionCurrency");
            public bool IsNumberOfOptionsNull() => this.Null("NumberOfOptions");
            public void SetNumberOfOptionsNull() => this.SetNull("NumberOfOptions");
            public bool IsHedgeLevelNull() => this.Null("HedgeLevel");
            public void SetHedgeLevelNull() => this.SetNull("HedgeLevel");
            public bool IsImpliedLevelNull() => this.Null("ImpliedLevel");
            public void SetImpliedLevelNull() => this.SetNull("ImpliedLevel");
            public bool IsBasisIfAnyNull() => this.Null("BasisIfAny");
            public void SetBasisIfAnyNull() => this.SetNull("BasisIfAny");
            public bool IsFXNull() => this.Null("FX");
            public void SetFXNull() => this.SetNull("FX");
            public void SetPaymentAmountNull() => this.SetNull("PaymentAmount");
            /// <summary>
            /// Follows TradeOption__Trade up to the Trade row holding this leg's Id and TradeState.
            /// </summary>
            public TradeRow TradeRow => this.Parent<TradeRow>("TradeOption__Trade");
        }

        /// <summary>
        /// Besides the three shared columns, an equity swap leg holds its units, price, Tenor
        /// string and EquityTerminationDate. No expression ties Tenor to EquityTerminationDate.
        /// </summary>
        public class TradeEquitySwapDataTable : TypedTable<TradeEquitySwapRow>
        {
            public TradeEquitySwapDataTable() : base("TradeEquitySwap") { }

            protected override void InitColumns()
            {
                this.Column<int>("BrokerSpecificIntradayTradeId");
                this.Column<int>("Id");
                this.Column<string>("TradeState");
                this.Column<string>("Name");
                this.Column<string>("LegalEntityADirection");
                this.Column<decimal>("Multiplier");
                this.Column<long>("NumberOfUnits");
                this.Column<decimal>("InitialPrice");
                this.Column<string>("Tenor");
                this.Column<DateTime>("EquityTerminationDate");
                this.Column<bool>("PreventsUpdatePropagating");
                // Keyed like Trade, so the TradeEquitySwap__Trade relation finds at most one
                // equity swap row per trade.
                this.Key("BrokerSpecificIntradayTradeId");
            }
            public DataColumn BrokerSpecificIntradayTradeIdColumn => this.Columns["BrokerSpecificIntradayTradeId"];
            public DataColumn IdColumn => this.Columns["Id"];
            public DataColumn LegalEntityADirectionColumn => this.Columns["LegalEntityADirection"];
            public DataColumn MultiplierColumn => this.Columns["Multiplier"];
            public DataColumn NumberOfUnitsColumn => this.Columns["NumberOfUnits"];
            public DataColumn InitialPriceColumn => this.Columns["InitialPrice"];
            public DataColumn TenorColumn => this.Columns["Tenor"];
            public TradeEquitySwapRow FindByBrokerSpecificIntradayTradeId(int BrokerSpecificIntradayTradeId) => this.FindRow(BrokerSpecificIntradayTradeId);
            public TradeEquitySwapRow NewTradeEquitySwapRow() => this.NewTypedRow();
            public void AddTradeEquitySwapRow(TradeEquitySwapRow row) => this.AddTypedRow(row);
        }

        public class TradeEquitySwapRow : TypedRow
        {
            internal TradeEquitySwapRow(DataRowBuilder builder) : base(builder) { }

            public int BrokerSpecificIntradayTradeId { get => this.Get<int>("BrokerSpecificIntradayTradeId"); set => this.Set("BrokerSpecificIntradayTradeId", value); }
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            public string TradeState { get => this.Get<string>("TradeState"); set => this.Set("TradeState", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string LegalEntityADirection { get => this.Get<string>("LegalEntityADirection"); set => this.Set("LegalEntityADirection", value); }
            public decimal Multiplier { get => this.Get<decimal>("Multiplier"); set => this.Set("Multiplier", value); }
            public long NumberOfUnits { get => this.Get<long>("NumberOfUnits"); set => this.Set("NumberOfUnits", value); }
            public decimal InitialPrice { get => this.Get<decimal>("InitialPrice"); set => this.Set("InitialPrice", value); }
            public string Tenor { get => this.Get<string>("Tenor"); set => this.Set("Tenor", value); }
            /// <summary>
            /// EquityTerminationDate has no Is…Null or Set…Null method on this row, unlike Tenor,
            /// NumberOfUnits and InitialPrice.
            /// </summary>
            public DateTime EquityTerminationDate { get => this.Get<DateTime>("EquityTerminationDate"); set => this.Set("EquityTerminationDate", value); }
            public bool PreventsUpdatePropagating { get => this.Get<bool>("PreventsUpdatePropagating"); set => this.Set("PreventsUpdatePropagating", value); }
            public bool IsLegalEntityADirectionNull() => this.Null("LegalEntityADirection");
            public void SetLegalEntityADirectionNull() => this.SetNull("LegalEntityADirection");
            public bool IsNumberOfUnitsNull() => this.Null("NumberOfUnits");
            public void SetNumberOfUnitsNull() => this.SetNull("NumberOfUnits");
            public bool IsInitialPriceNull() => this.Null("InitialPrice");
            public void SetInitialPriceNull() => this.SetNull("InitialPrice");
            public bool IsTenorNull() => this.Null("Tenor");
            public void SetTenorNull() => this.SetNull("Tenor");
            /// <summary>
            /// Follows TradeEquitySwap__Trade up to the Trade row.
            /// </summary>
            public TradeRow TradeRow => this.Parent<TradeRow>("TradeEquitySwap__Trade");
        }

        /// <summary>
        /// A TradeDivSwap leg stores NumberOfYears next to StartOn and EndOn. No expression here
        /// derives either from the other.
        /// </summary>
        public class TradeDivSwapDataTable : TypedTable<TradeDivSwapRow>
        {
            public TradeDivSwapDataTable() : base("TradeDivSwap") { }

            protected override void InitColumns()
            {
                this.Column<int>("BrokerSpecificIntradayTradeId");
                this.Column<int>("Id");
                this.Column<string>("TradeState");
                this.Column<string>("Name");
                this.Column<string>("LegalEntityADirection");
                this.Column<decimal>("Multiplier");
                this.Column<long>("NumberOfUnits");
                this.Column<long>("NumberOfYears");
                this.Column<DateTime>("StartOn");
                this.Column<DateTime>("EndOn");
                this.Column<bool>("PreventsUpdatePropagating");
                // Keyed like Trade, so the TradeDivSwap__Trade relation finds at most one row per
                // trade.
                this.Key("BrokerSpecificIntradayTradeId");
            }
            public DataColumn BrokerSpecificIntradayTradeIdColumn => this.Columns["BrokerSpecificIntradayTradeId"];
            public DataColumn IdColumn => this.Columns["Id"];
            public DataColumn LegalEntityADirectionColumn => this.Columns["LegalEntityADirection"];
            public DataColumn MultiplierColumn => this.Columns["Multiplier"];
            public DataColumn NumberOfUnitsColumn => this.Columns["NumberOfUnits"];
            public DataColumn NumberOfYearsColumn => this.Columns["NumberOfYears"];
            public TradeDivSwapRow FindByBrokerSpecificIntradayTradeId(int BrokerSpecificIntradayTradeId) => this.FindRow(BrokerSpecificIntradayTradeId);
            public TradeDivSwapRow NewTradeDivSwapRow() => this.NewTypedRow();
            public void AddTradeDivSwapRow(TradeDivSwapRow row) => this.AddTypedRow(row);
        }

        public class TradeDivSwapRow : TypedRow
        {
            internal TradeDivSwapRow(DataRowBuilder builder) : base(builder) { }

            public int BrokerSpecificIntradayTradeId { get => this.Get<int>("BrokerSpecificIntradayTradeId"); set => this.Set("BrokerSpecificIntradayTradeId", value); }
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            public string TradeState { get => this.Get<string>("TradeState"); set => this.Set("TradeState", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string LegalEntityADirection { get => this.Get<string>("LegalEntityADirection"); set => this.Set("LegalEntityADirection", value); }
            public decimal Multiplier { get => this.Get<decimal>("Multiplier"); set => this.Set("Multiplier", value); }
            public long NumberOfUnits { get => this.Get<long>("NumberOfUnits"); set => this.Set("NumberOfUnits", value); }
            public long NumberOfYears { get => this.Get<long>("NumberOfYears"); set => this.Set("NumberOfYears", value); }
            public DateTime StartOn { get => this.Get<DateTime>("StartOn"); set => this.Set("StartOn", value); }
            public DateTime EndOn { get => this.Get<DateTime>("EndOn"); set => this.Set("EndOn", value); }
            public bool PreventsUpdatePropagating { get => this.Get<bool>("PreventsUpdatePropagating"); set => this.Set("PreventsUpdatePropagating", value); }
            public bool IsLegalEntityADirectionNull() => this.Null("LegalEntityADirection");
            public void SetLegalEntityADirectionNull() => this.SetNull("LegalEntityADirection");
            public bool IsNumberOfUnitsNull() => this.Null("NumberOfUnits");
            public void SetNumberOfUnitsNull() => this.SetNull("NumberOfUnits");
            public bool IsNumberOfYearsNull() => this.Null("NumberOfYears");
            public void SetNumberOfYearsNull() => this.SetNull("NumberOfYears");
            /// <summary>
            /// StartOn and EndOn can be cleared here, but this row offers no Is…Null check for
            /// them.
            /// </summary>
            public void SetStartOnNull() => this.SetNull("StartOn");
            public void SetEndOnNull() => this.SetNull("EndOn");
            /// <summary>
            /// Follows TradeDivSwap__Trade up to the Trade row.
            /// </summary>
            public TradeRow TradeRow => this.Parent<TradeRow>("TradeDivSwap__Trade");
        }

        /// <summary>
        /// A TradeVarSwap leg splits its expiry into ExpiryDate, ExpiryDateYear and
        /// ExpiryDateMonth, as TradeOption does, and holds VegaNotional and VolatilityStrike as
        /// decimals.
        /// </summary>
        public class TradeVarSwapDataTable : TypedTable<TradeVarSwapRow>
        {
            public TradeVarSwapDataTable() : base("TradeVarSwap") { }

            protected override void InitColumns()
            {
                this.Column<int>("BrokerSpecificIntradayTradeId");
                this.Column<int>("Id");
                this.Column<string>("TradeState");
                this.Column<string>("Name");
                this.Column<string>("LegalEntityADirection");
                this.Column<decimal>("Multiplier");
                this.Column<DateTime>("ExpiryDate");
                this.Column<int>("ExpiryDateYear");
                this.Column<int>("ExpiryDateMonth");
                this.Column<decimal>("VegaNotional");
                this.Column<decimal>("VolatilityStrike");
                this.Column<bool>("PreventsUpdatePropagating");
                // Keyed like Trade, so the TradeVarSwap__Trade relation finds at most one row per
                // trade.
                this.Key("BrokerSpecificIntradayTradeId");
            }
            public DataColumn BrokerSpecificIntradayTradeIdColumn => this.Columns["BrokerSpecificIntradayTradeId"];
            public DataColumn IdColumn => this.Columns["Id"];
            public DataColumn LegalEntityADirectionColumn => this.Columns["LegalEntityADirection"];
            public DataColumn MultiplierColumn => this.Columns["Multiplier"];
            public DataColumn ExpiryDateColumn => this.Columns["ExpiryDate"];
            public DataColumn ExpiryDateYearColumn => this.Columns["ExpiryDateYear"];
            public DataColumn ExpiryDateMonthColumn => this.Columns["ExpiryDateMonth"];
            /// <summary>
            /// Handlers comparing e.Column can use these two properties for the swap's own value
            /// columns.
            /// </summary>
            public DataColumn VegaNotionalColumn => this.Columns["VegaNotional"];
            public DataColumn VolatilityStrikeColumn => this.Columns["VolatilityStrike"];
            public TradeVarSwapRow FindByBrokerSpecificIntradayTradeId(int BrokerSpecificIntradayTradeId) => this.FindRow(BrokerSpecificIntradayTradeId);
            public TradeVarSwapRow NewTradeVarSwapRow() => this.NewTypedRow();
            public void AddTradeVarSwapRow(TradeVarSwapRow row) => this.AddTypedRow(row);
        }

        public class TradeVarSwapRow : TypedRow
        {
            internal TradeVarSwapRow(DataRowBuilder builder) : base(builder) { }

            public int BrokerSpecificIntradayTradeId { get => this.Get<int>("BrokerSpecificIntradayTradeId"); set => this.Set("BrokerSpecificIntradayTradeId", value); }
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            public string TradeState { get => this.Get<string>("TradeState"); set => this.Set("TradeState", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string LegalEntityADirection { get => this.Get<string>("LegalEntityADirection"); set => this.Set("LegalEntityADirection", value); }
            public decimal Multiplier { get => this.Get<decimal>("Multiplier"); set => this.Set("Multiplier", value); }
            public DateTime ExpiryDate { get => this.Get<DateTime>("ExpiryDate"); set => this.Set("ExpiryDate", value); }
            public int ExpiryDateYear { get => this.Get<int>("ExpiryDateYear"); set => this.Set("ExpiryDateYear", value); }
            public int ExpiryDateMonth { get => this.Get<int>("ExpiryDateMonth"); set => this.Set("ExpiryDateMonth", value); }
            public decimal VegaNotional { get => this.Get<decimal>("VegaNotional"); set => this.Set("VegaNotional", value); }
            public decimal VolatilityStrike { get => this.Get<decimal>("VolatilityStrike"); set => this.Set("VolatilityStrike", value); }
            public bool PreventsUpdatePropagating { get => this.Get<bool>("PreventsUpdatePropagating"); set => this.Set("PreventsUpdatePropagating", value); }
            public bool IsLegalEntityADirectionNull() => this.Null("LegalEntityADirection");
            public void SetLegalEntityADirectionNull() => this.SetNull("LegalEntityADirection");
            public bool IsExpiryDateNull() => this.Null("ExpiryDate");
            public void SetExpiryDateNull() => this.SetNull("ExpiryDate");
            public bool IsExpiryDateYearNull() => this.Null("ExpiryDateYear");
            public void SetExpiryDateYearNull() => this.SetNull("ExpiryDateYear");
            public bool IsExpiryDateMonthNull() => this.Null("ExpiryDateMonth");
            public void SetExpiryDateMonthNull() => this.SetNull("ExpiryDateMonth");
            /// <summary>
            /// VegaNotional and VolatilityStrike may be unset, and these methods are the way to
            /// test or clear that, since the decimal getters cannot return null.
            /// </summary>
            public bool IsVegaNotionalNull() => this.Null("VegaNotional");
            public void SetVegaNotionalNull() => this.SetNull("VegaNotional");
            public bool IsVolatilityStrikeNull() => this.Null("VolatilityStrike");
            public void SetVolatilityStrikeNull() => this.SetNull("VolatilityStrike");
            /// <summary>
            /// Follows TradeVarSwap__Trade up to the Trade row holding this leg's Id and
            /// TradeState.
            /// </summary>
            public TradeRow TradeRow => this.Parent<TradeRow>("TradeVarSwap__Trade");
        }
    }
}
