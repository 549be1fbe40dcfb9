/*
 * Declares a typed data set of nine tables covering banks, their recipients, traders and legal
 * entities, and product types, plus three named relations that tie recipients and bank-to-entity
 * links back to their parents. Each nested table class declares its columns and primary key in
 * InitColumns and offers typed find, new and add helpers. Each nested row class reads and writes
 * those columns by name and walks relations by the same relation names that InitTables registers.
 * Table, column and relation names are plain strings repeated across the classes, so a rename must
 * change every copy together. Tables without a relation link to the others only by holding equal
 * key values.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The banks the brokers deal with: their recipients, traders and legal entities, and the product
    /// types (file version TraderActivity). The server fills it from the database; the client caches it as XML.
    /// </summary>
    public class TraderActivity_EQ : TypedDataSetBase
    {
        /// <summary>
        /// Each accessor fetches its table by the same name string that table passes to its base
        /// constructor, so "Bank" here must match base("Bank") in BankDataTable.
        /// </summary>
        public BankDataTable Bank => this.Get<BankDataTable>("Bank");
        public RecipientDataTable Recipient => this.Get<RecipientDataTable>("Recipient");
        public LegalEntityDataTable LegalEntity => this.Get<LegalEntityDataTable>("LegalEntity");
        public Bank_LegalEntityDataTable Bank_LegalEntity => this.Get<Bank_LegalEntityDataTable>("Bank_LegalEntity");
        public TraderDataTable Trader => this.Get<TraderDataTable>("Trader");
        public Trader_LegalEntityDataTable Trader_LegalEntity => this.Get<Trader_LegalEntityDataTable>("Trader_LegalEntity");
        public Recipient_ProductTypeDataTable Recipient_ProductType => this.Get<Recipient_ProductTypeDataTable>("Recipient_ProductType");
        public Trader_Recipient_ProductTypeDataTable Trader_Recipient_ProductType => this.Get<Trader_Recipient_ProductTypeDataTable>("Trader_Recipient_ProductType");
        public ProductTypeDataTable ProductType => this.Get<ProductTypeDataTable>("ProductType");

        /// <summary>
        /// All tables are registered before any relation, because each relation names its parent
        /// and child tables and columns by string, and those tables exist only after the calls
        /// above it.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<BankDataTable>();
            this.Table<RecipientDataTable>();
            this.Table<LegalEntityDataTable>();
            this.Table<Bank_LegalEntityDataTable>();
            this.Table<TraderDataTable>();
            this.Table<Trader_LegalEntityDataTable>();
            this.Table<Recipient_ProductTypeDataTable>();
            this.Table<Trader_Recipient_ProductTypeDataTable>();
            this.Table<ProductTypeDataTable>();
            // Links Bank.Code to Recipient.BankCode. BankRow.GetRecipientRows and
            // RecipientRow.BankRow both navigate through this relation by its name.
            this.Relation("FK_Bank_Recipient", "Bank", "Code", "Recipient", "BankCode");
            this.Relation("FK_Bank_Bank_LegalEntity", "Bank", "Code", "Bank_LegalEntity", "BankCode");
            // LegalEntity is keyed by BIC rather than a code, so the link table's LegalEntityBIC
            // column is the child side here. Together with the relation above, Bank_LegalEntity
            // joins banks and legal entities many-to-many.
            this.Relation("FK_LegalEntity_Bank_LegalEntity", "LegalEntity", "BIC", "Bank_LegalEntity", "LegalEntityBIC");
        }

        /// <summary>
        /// Keyed by the single Code column, which is the parent column of two relations.
        /// </summary>
        public class BankDataTable : TypedTable<BankRow>
        {
            public BankDataTable() : base("Bank") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            /// <summary>
            /// The argument is matched against the key declared in InitColumns, so the lookup uses
            /// Code alone.
            /// </summary>
            public BankRow FindByCode(string Code) => this.FindRow(Code);
            public BankRow NewBankRow() => this.NewTypedRow();
            public void AddBankRow(BankRow row) => this.AddTypedRow(row);
        }

        public class BankRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which outside code cannot
            /// create, so Bank rows come only from the table itself.
            /// </summary>
            internal BankRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            /// <summary>
            /// Returns the Recipient rows whose BankCode equals this row's Code, through the
            /// relation registered as FK_Bank_Recipient. This string must match that registration
            /// exactly.
            /// </summary>
            public RecipientRow[] GetRecipientRows() => this.Children<RecipientRow>("FK_Bank_Recipient");
            /// <summary>
            /// Returns this bank's links to legal entities, one Bank_LegalEntity row per linked
            /// entity.
            /// </summary>
            public Bank_LegalEntityRow[] GetBank_LegalEntityRows() => this.Children<Bank_LegalEntityRow>("FK_Bank_Bank_LegalEntity");
        }

        public class RecipientDataTable : TypedTable<RecipientRow>
        {
            public RecipientDataTable() : base("Recipient") { }

            protected override void InitColumns()
            {
                this.Column<string>("BankCode");
                this.Column<string>("Name");
                this.Column<string>("RecipientTypeCode");
                this.Column<DateTime>("NoDeletingUntil");
                // The key is composite, so one recipient name can appear under several banks. For
                // example, ("A","Desk") and ("B","Desk") are two distinct rows, while a second
                // ("A","Desk") collides with the first.
                this.Key("BankCode", "Name");
            }
            /// <summary>
            /// Arguments go in the same order as the key columns, BankCode then Name. Swapping them
            /// searches for a different pair.
            /// </summary>
            public RecipientRow FindByBankCodeName(string BankCode, string Name) => this.FindRow(BankCode, Name);
            public RecipientRow NewRecipientRow() => this.NewTypedRow();
            public void AddRecipientRow(RecipientRow row) => this.AddTypedRow(row);
        }

        public class RecipientRow : TypedRow
        {
            internal RecipientRow(DataRowBuilder builder) : base(builder) { }

            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public string RecipientTypeCode { get => this.Get<string>("RecipientTypeCode"); set => this.Set("RecipientTypeCode", value); }
            public DateTime NoDeletingUntil { get => this.Get<DateTime>("NoDeletingUntil"); set => this.Set("NoDeletingUntil", value); }
            /// <summary>
            /// Resolves the Bank row whose Code equals this row's BankCode, through the same
            /// relation the bank uses to reach its children.
            /// </summary>
            public BankRow BankRow => this.Parent<BankRow>("FK_Bank_Recipient");
        }

        public class LegalEntityDataTable : TypedTable<LegalEntityRow>
        {
            public LegalEntityDataTable() : base("LegalEntity") { }

            protected override void InitColumns()
            {
                this.Column<string>("BIC");
                this.Column<string>("Name");
                this.Column<DateTime>("NoDeletingUntil");
                // BIC alone identifies a legal entity, independent of any bank.
                this.Key("BIC");
            }
            public LegalEntityRow FindByBIC(string BIC) => this.FindRow(BIC);
            public LegalEntityRow NewLegalEntityRow() => this.NewTypedRow();
            public void AddLegalEntityRow(LegalEntityRow row) => this.AddTypedRow(row);
        }

        public class LegalEntityRow : TypedRow
        {
            internal LegalEntityRow(DataRowBuilder builder) : base(builder) { }

            public string BIC { get => this.Get<string>("BIC"); set => this.Set("BIC", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
            public DateTime NoDeletingUntil { get => this.Get<DateTime>("NoDeletingUntil"); set => this.Set("NoDeletingUntil", value); }
            /// <summary>
            /// Returns this entity's link rows. Each linked bank is then reached through
            /// Bank_LegalEntityRow.BankRow.
            /// </summary>
            public Bank_LegalEntityRow[] GetBank_LegalEntityRows() => this.Children<Bank_LegalEntityRow>("FK_LegalEntity_Bank_LegalEntity");
        }

        public class Bank_LegalEntityDataTable : TypedTable<Bank_LegalEntityRow>
        {
            public Bank_LegalEntityDataTable() : base("Bank_LegalEntity") { }

            protected override void InitColumns()
            {
                this.Column<string>("BankCode");
                this.Column<string>("LegalEntityBIC");
                this.Column<DateTime>("NoDeletingUntil");
                // Holds one row per bank and entity pair. NoDeletingUntil is kept per link,
                // separately from the values on Recipient and LegalEntity.
                this.Key("BankCode", "LegalEntityBIC");
            }
            public Bank_LegalEntityRow FindByBankCodeLegalEntityBIC(string BankCode, string LegalEntityBIC) => this.FindRow(BankCode, LegalEntityBIC);
            public Bank_LegalEntityRow NewBank_LegalEntityRow() => this.NewTypedRow();
            public void AddBank_LegalEntityRow(Bank_LegalEntityRow row) => this.AddTypedRow(row);
        }

        public class Bank_LegalEntityRow : TypedRow
        {
            internal Bank_LegalEntityRow(DataRowBuilder builder) : base(builder) { }

            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string LegalEntityBIC { get => this.Get<string>("LegalEntityBIC"); set => this.Set("LegalEntityBIC", value); }
            public DateTime NoDeletingUntil { get => this.Get<DateTime>("NoDeletingUntil"); set => this.Set("NoDeletingUntil", value); }
            /// <summary>
            /// Each link row has two parents, one per relation, so it can reach both the bank and
            /// the legal entity it joins.
            /// </summary>
            public BankRow BankRow => this.Parent<BankRow>("FK_Bank_Bank_LegalEntity");
            public LegalEntityRow LegalEntityRow => this.Parent<LegalEntityRow>("FK_LegalEntity_Bank_LegalEntity");
        }

        /// <summary>
        /// Trader takes part in no registered relation, so its rows match banks and the trader link
        /// tables only through equal BankCode and Name values.
        /// </summary>
        public class TraderDataTable : TypedTable<TraderRow>
        {
            public TraderDataTable() : base("Trader") { }

            protected override void InitColumns()
            {
                this.Column<string>("BankCode");
                this.Column<string>("Name");
                // As with Recipient, a trader name is unique only within its bank.
                this.Key("BankCode", "Name");
            }
            public TraderRow FindByBankCodeName(string BankCode, string Name) => this.FindRow(BankCode, Name);
        }

        public class TraderRow : TypedRow
        {
            internal TraderRow(DataRowBuilder builder) : base(builder) { }

            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }

        /// <summary>
        /// Links a trader, named by BankCode and TraderName, to a legal entity by BIC. With all
        /// three columns in the key, each trader and entity pair is stored once.
        /// </summary>
        public class Trader_LegalEntityDataTable : TypedTable<Trader_LegalEntityRow>
        {
            public Trader_LegalEntityDataTable() : base("Trader_LegalEntity") { }

            protected override void InitColumns()
            {
                this.Column<string>("BankCode");
                this.Column<string>("TraderName");
                this.Column<string>("LegalEntityBIC");
                this.Key("BankCode", "TraderName", "LegalEntityBIC");
            }
        }

        public class Trader_LegalEntityRow : TypedRow
        {
            internal Trader_LegalEntityRow(DataRowBuilder builder) : base(builder) { }

            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string TraderName { get => this.Get<string>("TraderName"); set => this.Set("TraderName", value); }
            public string LegalEntityBIC { get => this.Get<string>("LegalEntityBIC"); set => this.Set("LegalEntityBIC", value); }
        }

        /// <summary>
        /// Records which product types a recipient handles. The recipient is named by BankCode and
        /// RecipientName and the product by ProductTypeCode, with no registered relation to those
        /// tables.
        /// </summary>
        public class Recipient_ProductTypeDataTable : TypedTable<Recipient_ProductTypeRow>
        {
            public Recipient_ProductTypeDataTable() : base("Recipient_ProductType") { }

            protected override void InitColumns()
            {
                this.Column<string>("BankCode");
                this.Column<string>("RecipientName");
                this.Column<string>("ProductTypeCode");
                this.Key("BankCode", "RecipientName", "ProductTypeCode");
            }
        }

        public class Recipient_ProductTypeRow : TypedRow
        {
            internal Recipient_ProductTypeRow(DataRowBuilder builder) : base(builder) { }

            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string RecipientName { get => this.Get<string>("RecipientName"); set => this.Set("RecipientName", value); }
            public string ProductTypeCode { get => this.Get<string>("ProductTypeCode"); set => this.Set("ProductTypeCode", value); }
        }

        /// <summary>
        /// Narrows recipient and product pairs to a given trader. The four-column key holds one row
        /// per trader, recipient and product type within a bank.
        /// </summary>
        public class Trader_Recipient_ProductTypeDataTable : TypedTable<Trader_Recipient_ProductTypeRow>
        {
            public Trader_Recipient_ProductTypeDataTable() : base("Trader_Recipient_ProductType") { }

            protected override void InitColumns()
            {
                this.Column<string>("BankCode");
                this.Column<string>("TraderName");
                this.Column<string>("RecipientName");
                this.Column<string>("ProductTypeCode");
                this.Key("BankCode", "TraderName", "RecipientName", "ProductTypeCode");
            }
        }

        public class Trader_Recipient_ProductTypeRow : TypedRow
        {
            internal Trader_Recipient_ProductTypeRow(DataRowBuilder builder) : base(builder) { }

            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string TraderName { get => this.Get<string>("TraderName"); set => this.Set("TraderName", value); }
            public string RecipientName { get => this.Get<string>("RecipientName"); set => this.Set("RecipientName", value); }
            public string ProductTypeCode { get => this.Get<string>("ProductTypeCode"); set => this.Set("ProductTypeCode", value); }
        }

        /// <summary>
        /// Keyed by Code, the value that the ProductTypeCode column holds in the two product link
        /// tables.
        /// </summary>
        public class ProductTypeDataTable : TypedTable<ProductTypeRow>
        {
            public ProductTypeDataTable() : base("ProductType") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Column<string>("Name");
                this.Key("Code");
            }
            public ProductTypeRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class ProductTypeRow : TypedRow
        {
            internal ProductTypeRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }
    }
}
