/*
 * Holds three tables for one login: brokers, brokerage firms and each trader's favourite
 * recipient. InitTables registers the tables, and each property fetches its table by the same name
 * string that the table passes to its base constructor. Rows are read and written through typed
 * properties, each reaching its column by name. No relations are declared. A broker or a favourite
 * recipient is tied to its firm only by an equal BrokerageFirmCode string, with no Parent or
 * Children navigation.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The login's brokerage firm, its brokers and the favourite recipient of each trader (file version
    /// BrokerActivity).
    /// </summary>
    public class BrokerActivity : TypedDataSetBase
    {
        /// <summary>
        /// Each table is fetched by name on every access. The string here must stay equal to the
        /// one in that table's constructor, "Broker" for this one, so a rename has to change both.
        /// </summary>
        public BrokerDataTable Broker => this.Get<BrokerDataTable>("Broker");
        public BrokerageFirmDataTable BrokerageFirm => this.Get<BrokerageFirmDataTable>("BrokerageFirm");
        public FavoriteRecipientDataTable FavoriteRecipient => this.Get<FavoriteRecipientDataTable>("FavoriteRecipient");

        /// <summary>
        /// This set only registers its tables. With no Relation calls, its rows offer no parent or
        /// child accessors, and code values are matched by hand through the Find methods.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<BrokerDataTable>();
            this.Table<BrokerageFirmDataTable>();
            this.Table<FavoriteRecipientDataTable>();
        }

        public class BrokerDataTable : TypedTable<BrokerRow>
        {
            public BrokerDataTable() : base("Broker") { }

            /// <summary>
            /// Columns are declared by name and CLR type, then Code is named as the key. FindByCode
            /// passes a single value to match that one-column key.
            /// </summary>
            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Column<string>("BIC");
                this.Column<bool>("IsActive");
                // This is a plain code value. No relation ties it to BrokerageFirm, so the data
                // set itself does not check that it names an existing firm row.
                this.Column<string>("BrokerageFirmCode");
                this.Key("Code");
            }
            public BrokerRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class BrokerRow : TypedRow
        {
            /// <summary>
            /// A row is built from a DataRowBuilder, which System.Data supplies when a table
            /// creates a row. Making the constructor internal keeps other assemblies from building
            /// one directly.
            /// </summary>
            internal BrokerRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string BIC { get => this.Get<string>("BIC"); set => this.Set("BIC", value); }
            public bool IsActive { get => this.Get<bool>("IsActive"); set => this.Set("IsActive", value); }
            public string BrokerageFirmCode { get => this.Get<string>("BrokerageFirmCode"); set => this.Set("BrokerageFirmCode", value); }
        }

        public class BrokerageFirmDataTable : TypedTable<BrokerageFirmRow>
        {
            public BrokerageFirmDataTable() : base("BrokerageFirm") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                // The column is spelled "Bic" here but "BIC" in Broker. Columns are matched by
                // their name string, so each accessor must use its own table's spelling.
                this.Column<string>("Bic");
                this.Key("Code");
            }
            public BrokerageFirmRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class BrokerageFirmRow : TypedRow
        {
            internal BrokerageFirmRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Bic { get => this.Get<string>("Bic"); set => this.Set("Bic", value); }
        }

        public class FavoriteRecipientDataTable : TypedTable<FavoriteRecipientRow>
        {
            public FavoriteRecipientDataTable() : base("FavoriteRecipient") { }

            protected override void InitColumns()
            {
                this.Column<string>("BrokerageFirmCode");
                this.Column<string>("TraderName");
                this.Column<string>("BankCode");
                this.Column<string>("LegalEntityBIC");
                this.Column<string>("RecipientName");
                this.Column<DateTime>("LastTimeUsed");
                // The key spans BrokerageFirmCode and TraderName, so the table holds one favourite
                // recipient per trader within a firm. The Find method below needs both values, in
                // this order.
                this.Key("BrokerageFirmCode", "TraderName");
            }
            public FavoriteRecipientRow FindByBrokerageFirmCodeTraderName(string BrokerageFirmCode, string TraderName) => this.FindRow(BrokerageFirmCode, TraderName);
            /// <summary>
            /// This is the only typed new-row factory in the set. FavoriteRecipient is the one
            /// table here whose rows are created through this class, and a caller fills both key
            /// columns of the new row.
            /// </summary>
            public FavoriteRecipientRow NewFavoriteRecipientRow() => this.NewTypedRow();
        }

        public class FavoriteRecipientRow : TypedRow
        {
            internal FavoriteRecipientRow(DataRowBuilder builder) : base(builder) { }

            public string BrokerageFirmCode { get => this.Get<string>("BrokerageFirmCode"); set => this.Set("BrokerageFirmCode", value); }
            public string TraderName { get => this.Get<string>("TraderName"); set => this.Set("TraderName", value); }
            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string LegalEntityBIC { get => this.Get<string>("LegalEntityBIC"); set => this.Set("LegalEntityBIC", value); }
            public string RecipientName { get => this.Get<string>("RecipientName"); set => this.Set("RecipientName", value); }
            public DateTime LastTimeUsed { get => this.Get<DateTime>("LastTimeUsed"); set => this.Set("LastTimeUsed", value); }
        }
    }
}
