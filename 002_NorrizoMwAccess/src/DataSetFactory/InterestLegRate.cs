/*
 * Models seven tables: day count fraction sets with their members, floating rate index sets with
 * their members, floating rate indexes, areas, and area-currency pairs. Relations link each set to
 * its member rows, an area to its day count fraction set and its currency rows, and each
 * area-currency row to one floating rate index set. A lookup for one area and currency follows
 * these links down to plain member codes. A floating rate index is then found by code in
 * FloatingRateIndex, which has no relation.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The day count fractions and floating rate indexes offered for an equity swap's interest leg,
    /// by area and currency (file version InterestLegRate).
    /// </summary>
    public class InterestLegRate : TypedDataSetBase
    {
        public DayCountFractionSetDataTable DayCountFractionSet => this.Get<DayCountFractionSetDataTable>("DayCountFractionSet");
        public DayCountFractionSet_DayCountFractionDataTable DayCountFractionSet_DayCountFraction => this.Get<DayCountFractionSet_DayCountFractionDataTable>("DayCountFractionSet_DayCountFraction");
        public FloatingRateIndexSetDataTable FloatingRateIndexSet => this.Get<FloatingRateIndexSetDataTable>("FloatingRateIndexSet");
        public FloatingRateIndexDataTable FloatingRateIndex => this.Get<FloatingRateIndexDataTable>("FloatingRateIndex");
        public FloatingRateIndexSet_FloatingRateIndexDataTable FloatingRateIndexSet_FloatingRateIndex => this.Get<FloatingRateIndexSet_FloatingRateIndexDataTable>("FloatingRateIndexSet_FloatingRateIndex");
        /// <summary>
        /// This Area type is nested in InterestLegRate and differs from Equity's Area. It has no
        /// Name column and holds the code of its day count fraction set.
        /// </summary>
        public AreaDataTable Area => this.Get<AreaDataTable>("Area");
        public Area_CurrencyDataTable Area_Currency => this.Get<Area_CurrencyDataTable>("Area_Currency");

        protected override void InitTables()
        {
            this.Table<DayCountFractionSetDataTable>();
            this.Table<DayCountFractionSet_DayCountFractionDataTable>();
            this.Table<FloatingRateIndexSetDataTable>();
            this.Table<FloatingRateIndexDataTable>();
            this.Table<FloatingRateIndexSet_FloatingRateIndexDataTable>();
            this.Table<AreaDataTable>();
            this.Table<Area_CurrencyDataTable>();
            // Each set is the parent of its link rows on the set's Code.
            // GetDayCountFractionSet_DayCountFractionRows returns one row for each day count
            // fraction code in the set.
            this.Relation("FK_DayCountFractionSet_DayCountFractionSet_DayCountFraction", "DayCountFractionSet", "Code", "DayCountFractionSet_DayCountFraction", "DayCountFractionSetCode");
            this.Relation("FK_FloatingRateIndexSet_FloatingRateIndexSet_FloatingRateIndex", "FloatingRateIndexSet", "Code", "FloatingRateIndexSet_FloatingRateIndex", "FloatingRateIndexSetCode");
            // Here Area is a child: DayCountFractionSet.Code is matched to
            // Area.DayCountFractionSetCode. Several areas may share one set, and
            // AreaRow.DayCountFractionSetRow reaches it.
            this.Relation("FK_DayCountFractionSet_Area", "DayCountFractionSet", "Code", "Area", "DayCountFractionSetCode");
            this.Relation("FK_Area_Area_Currency", "Area", "Code", "Area_Currency", "AreaCode");
            // Area_Currency has two parents: Area through AreaCode, and FloatingRateIndexSet
            // through FloatingRateIndexSetCode. Its CurrencyCode is linked to no table in this
            // data set.
            this.Relation("FK_FloatingRateIndexSet_Area_Currency", "FloatingRateIndexSet", "Code", "Area_Currency", "FloatingRateIndexSetCode");
        }

        public class DayCountFractionSetDataTable : TypedTable<DayCountFractionSetRow>
        {
            public DayCountFractionSetDataTable() : base("DayCountFractionSet") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Key("Code");
            }
            public DayCountFractionSetRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class DayCountFractionSetRow : TypedRow
        {
            internal DayCountFractionSetRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public DayCountFractionSet_DayCountFractionRow[] GetDayCountFractionSet_DayCountFractionRows() => this.Children<DayCountFractionSet_DayCountFractionRow>("FK_DayCountFractionSet_DayCountFractionSet_DayCountFraction");
        }

        public class DayCountFractionSet_DayCountFractionDataTable : TypedTable<DayCountFractionSet_DayCountFractionRow>
        {
            public DayCountFractionSet_DayCountFractionDataTable() : base("DayCountFractionSet_DayCountFraction") { }

            protected override void InitColumns()
            {
                this.Column<string>("DayCountFractionSetCode");
                this.Column<string>("DayCountFractionCode");
                // This table has no Find method. The two-column key lists each day count fraction
                // code once per set, and rows are read through the parent set's accessor.
                this.Key("DayCountFractionSetCode", "DayCountFractionCode");
            }
        }

        public class DayCountFractionSet_DayCountFractionRow : TypedRow
        {
            internal DayCountFractionSet_DayCountFractionRow(DataRowBuilder builder) : base(builder) { }

            public string DayCountFractionSetCode { get => this.Get<string>("DayCountFractionSetCode"); set => this.Set("DayCountFractionSetCode", value); }
            public string DayCountFractionCode { get => this.Get<string>("DayCountFractionCode"); set => this.Set("DayCountFractionCode", value); }
        }

        public class FloatingRateIndexSetDataTable : TypedTable<FloatingRateIndexSetRow>
        {
            public FloatingRateIndexSetDataTable() : base("FloatingRateIndexSet") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Key("Code");
            }
            public FloatingRateIndexSetRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class FloatingRateIndexSetRow : TypedRow
        {
            internal FloatingRateIndexSetRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public FloatingRateIndexSet_FloatingRateIndexRow[] GetFloatingRateIndexSet_FloatingRateIndexRows() => this.Children<FloatingRateIndexSet_FloatingRateIndexRow>("FK_FloatingRateIndexSet_FloatingRateIndexSet_FloatingRateIndex");
        }

        public class FloatingRateIndexDataTable : TypedTable<FloatingRateIndexRow>
        {
            public FloatingRateIndexDataTable() : base("FloatingRateIndex") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                // DayCountFractionCode here is a plain string with no relation. Nothing in the
                // data set ties it to the codes held in DayCountFractionSet_DayCountFraction.
                this.Column<string>("DayCountFractionCode");
                this.Key("Code");
            }
            /// <summary>
            /// Members of a floating rate index set are stored only as codes. Pass each
            /// FloatingRateIndexCode here to reach its row and its DayCountFractionCode.
            /// </summary>
            public FloatingRateIndexRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class FloatingRateIndexRow : TypedRow
        {
            internal FloatingRateIndexRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string DayCountFractionCode { get => this.Get<string>("DayCountFractionCode"); set => this.Set("DayCountFractionCode", value); }
        }

        public class FloatingRateIndexSet_FloatingRateIndexDataTable : TypedTable<FloatingRateIndexSet_FloatingRateIndexRow>
        {
            public FloatingRateIndexSet_FloatingRateIndexDataTable() : base("FloatingRateIndexSet_FloatingRateIndex") { }

            protected override void InitColumns()
            {
                this.Column<string>("FloatingRateIndexSetCode");
                this.Column<string>("FloatingRateIndexCode");
                // Like the day count link table, this one has no Find method. Each index code
                // appears once per set and is read through FloatingRateIndexSetRow.
                this.Key("FloatingRateIndexSetCode", "FloatingRateIndexCode");
            }
        }

        public class FloatingRateIndexSet_FloatingRateIndexRow : TypedRow
        {
            internal FloatingRateIndexSet_FloatingRateIndexRow(DataRowBuilder builder) : base(builder) { }

            public string FloatingRateIndexSetCode { get => this.Get<string>("FloatingRateIndexSetCode"); set => this.Set("FloatingRateIndexSetCode", value); }
            public string FloatingRateIndexCode { get => this.Get<string>("FloatingRateIndexCode"); set => this.Set("FloatingRateIndexCode", value); }
        }

        public class AreaDataTable : TypedTable<AreaRow>
        {
            public AreaDataTable() : base("Area") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("DayCountFractionSetCode");
                this.Key("Code");
            }
            public AreaRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class AreaRow : TypedRow
        {
            internal AreaRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string DayCountFractionSetCode { get => this.Get<string>("DayCountFractionSetCode"); set => this.Set("DayCountFractionSetCode", value); }
            /// <summary>
            /// Returns the set this area points to, by matching DayCountFractionSetCode against
            /// DayCountFractionSet.Code.
            /// </summary>
            public DayCountFractionSetRow DayCountFractionSetRow => this.Parent<DayCountFractionSetRow>("FK_DayCountFractionSet_Area");
            public Area_CurrencyRow[] GetArea_CurrencyRows() => this.Children<Area_CurrencyRow>("FK_Area_Area_Currency");
        }

        public class Area_CurrencyDataTable : TypedTable<Area_CurrencyRow>
        {
            public Area_CurrencyDataTable() : base("Area_Currency") { }

            protected override void InitColumns()
            {
                this.Column<string>("AreaCode");
                this.Column<string>("CurrencyCode");
                this.Column<string>("FloatingRateIndexSetCode");
                // The key combines area and currency, so each pair has one row and names exactly
                // one floating rate index set.
                this.Key("AreaCode", "CurrencyCode");
            }
            /// <summary>
            /// Example, for area "A" and currency "C": FindByAreaCodeCurrencyCode("A", "C") gives
            /// the row. FloatingRateIndexSetRowParent gives its set, and that set's
            /// GetFloatingRateIndexSet_FloatingRateIndexRows gives the member codes.
            /// FloatingRateIndex.FindByCode on each code gives the index's DayCountFractionCode.
            /// </summary>
            public Area_CurrencyRow FindByAreaCodeCurrencyCode(string AreaCode, string CurrencyCode) => this.FindRow(AreaCode, CurrencyCode);
        }

        public class Area_CurrencyRow : TypedRow
        {
            internal Area_CurrencyRow(DataRowBuilder builder) : base(builder) { }

            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            public string CurrencyCode { get => this.Get<string>("CurrencyCode"); set => this.Set("CurrencyCode", value); }
            public string FloatingRateIndexSetCode { get => this.Get<string>("FloatingRateIndexSetCode"); set => this.Set("FloatingRateIndexSetCode", value); }
            /// <summary>
            /// The "Parent" suffix is part of this member's name. It follows
            /// FK_FloatingRateIndexSet_Area_Currency from FloatingRateIndexSetCode back to
            /// FloatingRateIndexSet.Code.
            /// </summary>
            public FloatingRateIndexSetRow FloatingRateIndexSetRowParent => this.Parent<FloatingRateIndexSetRow>("FK_FloatingRateIndexSet_Area_Currency");
        }
    }
}
