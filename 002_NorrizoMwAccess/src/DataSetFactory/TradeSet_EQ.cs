/*
 * Builds a typed data set of seven tables: class, filter, contains and percent-input code tables,
 * the derivative types that refer to them, and each type's numbered legs and their numbered items
 * carrying default values. InitTables registers the tables and joins only three links:
 * PercentInput above DerivativeType, DerivativeType above DerivativeTypeLeg, and each leg above
 * its items. DerivativeClassCode, FilterCode and ContainsCode stay plain columns, matched to their
 * tables by value through FindByCode. A type's defaults are read by walking down from a
 * DerivativeTypeRow through GetDerivativeTypeLegRows to each leg's GetDerivativeTypeLegItemRows.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The equity strategies (derivative types) with their legs' default items, and the class, filter
    /// and contents they are selected by (file version TradeSet).
    /// </summary>
    public class TradeSet_EQ : TypedDataSetBase
    {
        /// <summary>
        /// Each property fetches its table by the name its constructor passes to base, so the
        /// strings on both sides must stay equal.
        /// </summary>
        public DerivativeClassDataTable DerivativeClass => this.Get<DerivativeClassDataTable>("DerivativeClass");
        public FilterDataTable Filter => this.Get<FilterDataTable>("Filter");
        public ContainsDataTable Contains => this.Get<ContainsDataTable>("Contains");
        public PercentInputDataTable PercentInput => this.Get<PercentInputDataTable>("PercentInput");
        public DerivativeTypeDataTable DerivativeType => this.Get<DerivativeTypeDataTable>("DerivativeType");
        public DerivativeTypeLegDataTable DerivativeTypeLeg => this.Get<DerivativeTypeLegDataTable>("DerivativeTypeLeg");
        public DerivativeTypeLegItemDataTable DerivativeTypeLegItem => this.Get<DerivativeTypeLegItemDataTable>("DerivativeTypeLegItem");

        /// <summary>
        /// Relations name their parent table and columns first, then the child table and columns,
        /// all as strings that must match the Column names in the InitColumns methods below.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<DerivativeClassDataTable>();
            this.Table<FilterDataTable>();
            this.Table<ContainsDataTable>();
            this.Table<PercentInputDataTable>();
            this.Table<DerivativeTypeDataTable>();
            this.Table<DerivativeTypeLegDataTable>();
            this.Table<DerivativeTypeLegItemDataTable>();
            // A DerivativeType row points to its PercentInput row through PercentInputCode. It is
            // the only one of the type's code columns backed by a relation.
            this.Relation("FK_PercentInput_DerivativeType", "PercentInput", "Code", "DerivativeType", "PercentInputCode");
            this.Relation("FK_DerivativeType_DerivativeTypeLeg", "DerivativeType", "Code", "DerivativeTypeLeg", "DerivativeTypeCode");
            // A leg's Id is unique only within its type, which is why the link carries
            // DerivativeTypeCode as well. For example, types T and U can both have leg 1, and the
            // items of T's leg 1 match on (T, 1), never on U's leg.
            this.Relation("FK_DerivativeTypeLeg_DerivativeTypeLegItem", "DerivativeTypeLeg", "DerivativeTypeCode,Id", "DerivativeTypeLegItem", "DerivativeTypeCode,DerivativeTypeLegId");
        }

        /// <summary>
        /// DerivativeClass, Filter and Contains share one shape, a Code key and a Name.
        /// DerivativeType refers to them through plain code columns, with no relation.
        /// </summary>
        public class DerivativeClassDataTable : TypedTable<DerivativeClassRow>
        {
            public DerivativeClassDataTable() : base("DerivativeClass") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            public DerivativeClassRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class DerivativeClassRow : TypedRow
        {
            internal DerivativeClassRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }

        public class FilterDataTable : TypedTable<FilterRow>
        {
            public FilterDataTable() : base("Filter") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            public FilterRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class FilterRow : TypedRow
        {
            internal FilterRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }

        public class ContainsDataTable : TypedTable<ContainsRow>
        {
            public ContainsDataTable() : base("Contains") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            public ContainsRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class ContainsRow : TypedRow
        {
            internal ContainsRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }

        /// <summary>
        /// PercentInput holds only its Code key and is the parent in
        /// FK_PercentInput_DerivativeType.
        /// </summary>
        public class PercentInputDataTable : TypedTable<PercentInputRow>
        {
            public PercentInputDataTable() : base("PercentInput") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Key("Code");
            }
            public PercentInputRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class PercentInputRow : TypedRow
        {
            internal PercentInputRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
        }

        public class DerivativeTypeDataTable : TypedTable<DerivativeTypeRow>
        {
            public DerivativeTypeDataTable() : base("DerivativeType") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                // DerivativeClassCode, FilterCode and ContainsCode are not tied to their tables by
                // a relation here, so a code with no matching row is not caught by this set's
                // schema.
                this.Column<string>("DerivativeClassCode");
                this.Column<string>("FilterCode");
                this.Column<string>("ContainsCode");
                this.Column<string>("PercentInputCode");
                this.Key("Code");
            }
            public DerivativeTypeRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class DerivativeTypeRow : TypedRow
        {
            internal DerivativeTypeRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string DerivativeClassCode { get => this.Get<string>("DerivativeClassCode"); set => this.Set("DerivativeClassCode", value); }
            public string FilterCode { get => this.Get<string>("FilterCode"); set => this.Set("FilterCode", value); }
            public string ContainsCode { get => this.Get<string>("ContainsCode"); set => this.Set("ContainsCode", value); }
            public string PercentInputCode { get => this.Get<string>("PercentInputCode"); set => this.Set("PercentInputCode", value); }
            /// <summary>
            /// Follows PercentInputCode up to its PercentInput row.
            /// </summary>
            public PercentInputRow PercentInputRow => this.Parent<PercentInputRow>("FK_PercentInput_DerivativeType");
            /// <summary>
            /// Returns the type's legs, one per Id, in no order set by this code; sort by Id where
            /// the order matters.
            /// </summary>
            public DerivativeTypeLegRow[] GetDerivativeTypeLegRows() => this.Children<DerivativeTypeLegRow>("FK_DerivativeType_DerivativeTypeLeg");
        }

        public class DerivativeTypeLegDataTable : TypedTable<DerivativeTypeLegRow>
        {
            public DerivativeTypeLegDataTable() : base("DerivativeTypeLeg") { }

            protected override void InitColumns()
            {
                this.Column<string>("DerivativeTypeCode");
                this.Column<int>("Id");
                // Legs are keyed by type and an int Id, and this table has no FindBy method. A leg
                // is reached through its type's GetDerivativeTypeLegRows.
                this.Key("DerivativeTypeCode", "Id");
            }
            /// <summary>
            /// IdColumn gives the DataColumn object itself, which a handler can compare by
            /// reference with an event's column.
            /// </summary>
            public DataColumn IdColumn => this.Columns["Id"];
        }

        public class DerivativeTypeLegRow : TypedRow
        {
            internal DerivativeTypeLegRow(DataRowBuilder builder) : base(builder) { }

            public string DerivativeTypeCode { get => this.Get<string>("DerivativeTypeCode"); set => this.Set("DerivativeTypeCode", value); }
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            /// <summary>
            /// Returns the items whose DerivativeTypeCode and DerivativeTypeLegId equal this leg's
            /// DerivativeTypeCode and Id.
            /// </summary>
            public DerivativeTypeLegItemRow[] GetDerivativeTypeLegItemRows() => this.Children<DerivativeTypeLegItemRow>("FK_DerivativeTypeLeg_DerivativeTypeLegItem");
        }

        public class DerivativeTypeLegItemDataTable : TypedTable<DerivativeTypeLegItemRow>
        {
            public DerivativeTypeLegItemDataTable() : base("DerivativeTypeLegItem") { }

            protected override void InitColumns()
            {
                this.Column<string>("DerivativeTypeCode");
                this.Column<int>("DerivativeTypeLegId");
                this.Column<int>("Id");
                this.Column<string>("DerivativeTypeLegItemTypeCode");
                // DefaultValue is a string whatever the item's type code, so a caller must convert
                // it to the type the item needs.
                this.Column<string>("DefaultValue");
                // An item's Id is unique only within its leg. For example, type T leg 2 item 1 has
                // the key (T, 2, 1), which FindByDerivativeTypeCodeDerivativeTypeLegIdId takes in
                // that order.
                this.Key("DerivativeTypeCode", "DerivativeTypeLegId", "Id");
            }
            public DataColumn IdColumn => this.Columns["Id"];
            public DerivativeTypeLegItemRow FindByDerivativeTypeCodeDerivativeTypeLegIdId(string DerivativeTypeCode, int DerivativeTypeLegId, int Id) => this.FindRow(DerivativeTypeCode, DerivativeTypeLegId, Id);
        }

        public class DerivativeTypeLegItemRow : TypedRow
        {
            internal DerivativeTypeLegItemRow(DataRowBuilder builder) : base(builder) { }

            public string DerivativeTypeCode { get => this.Get<string>("DerivativeTypeCode"); set => this.Set("DerivativeTypeCode", value); }
            public int DerivativeTypeLegId { get => this.Get<int>("DerivativeTypeLegId"); set => this.Set("DerivativeTypeLegId", value); }
            public int Id { get => this.Get<int>("Id"); set => this.Set("Id", value); }
            public string DerivativeTypeLegItemTypeCode { get => this.Get<string>("DerivativeTypeLegItemTypeCode"); set => this.Set("DerivativeTypeLegItemTypeCode", value); }
            public string DefaultValue { get => this.Get<string>("DefaultValue"); set => this.Set("DefaultValue", value); }
        }
    }
}
