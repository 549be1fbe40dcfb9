/*
 * Records which banks, recipients and bank legal entities each MwAccessLoginCode works with, using
 * three link tables. Every column of each table is part of that table's key, so a row says only
 * that a combination exists. Each table offers a Find method that takes the whole key, plus a
 * typed factory for new rows. No relations are declared, so the three tables agree with one
 * another only through equal code strings.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The banks, recipients and bank legal entities each login works with. Server only; saved under
    /// file version TraderActivity.
    /// </summary>
    public class BrokerTraderLink : TypedDataSetBase
    {
        public MwAccessLogin_BankDataTable MwAccessLogin_Bank => this.Get<MwAccessLogin_BankDataTable>("MwAccessLogin_Bank");
        public MwAccessLogin_RecipientDataTable MwAccessLogin_Recipient => this.Get<MwAccessLogin_RecipientDataTable>("MwAccessLogin_Recipient");
        public MwAccessLogin_Bank_LegalEntityDataTable MwAccessLogin_Bank_LegalEntity => this.Get<MwAccessLogin_Bank_LegalEntityDataTable>("MwAccessLogin_Bank_LegalEntity");

        /// <summary>
        /// Only the three tables are registered. With no Relation calls, none of these rows offers
        /// a parent or child accessor.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<MwAccessLogin_BankDataTable>();
            this.Table<MwAccessLogin_RecipientDataTable>();
            this.Table<MwAccessLogin_Bank_LegalEntityDataTable>();
        }

        public class MwAccessLogin_BankDataTable : TypedTable<MwAccessLogin_BankRow>
        {
            public MwAccessLogin_BankDataTable() : base("MwAccessLogin_Bank") { }

            protected override void InitColumns()
            {
                this.Column<string>("MwAccessLoginCode");
                this.Column<string>("BankCode");
                // Both columns form the key. For example, login "L1" with banks "B1" and "B2" is
                // stored as two rows, and FindByMwAccessLoginCodeBankCode("L1", "B2") returns the
                // second.
                this.Key("MwAccessLoginCode", "BankCode");
            }
            public MwAccessLogin_BankRow FindByMwAccessLoginCodeBankCode(string MwAccessLoginCode, string BankCode) => this.FindRow(MwAccessLoginCode, BankCode);
            /// <summary>
            /// Returns a row shaped for this table. A caller sets both columns, since together they
            /// are the row's whole identity under the key.
            /// </summary>
            public MwAccessLogin_BankRow NewMwAccessLogin_BankRow() => this.NewTypedRow();
        }

        public class MwAccessLogin_BankRow : TypedRow
        {
            /// <summary>
            /// Like every row class here, this one is built only from the DataRowBuilder that
            /// System.Data passes in when the table makes a row.
            /// </summary>
            internal MwAccessLogin_BankRow(DataRowBuilder builder) : base(builder) { }

            public string MwAccessLoginCode { get => this.Get<string>("MwAccessLoginCode"); set => this.Set("MwAccessLoginCode", value); }
            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
        }

        public class MwAccessLogin_RecipientDataTable : TypedTable<MwAccessLogin_RecipientRow>
        {
            public MwAccessLogin_RecipientDataTable() : base("MwAccessLogin_Recipient") { }

            protected override void InitColumns()
            {
                this.Column<string>("MwAccessLoginCode");
                this.Column<string>("RecipientBankCode");
                this.Column<string>("RecipientName");
                // A recipient is identified by its bank code and name together under a login, so
                // one bank code can appear with several recipient names. The Find method needs all
                // three values, in key order.
                this.Key("MwAccessLoginCode", "RecipientBankCode", "RecipientName");
            }
            public MwAccessLogin_RecipientRow FindByMwAccessLoginCodeRecipientBankCodeRecipientName(string MwAccessLoginCode, string RecipientBankCode, string RecipientName) => this.FindRow(MwAccessLoginCode, RecipientBankCode, RecipientName);
            public MwAccessLogin_RecipientRow NewMwAccessLogin_RecipientRow() => this.NewTypedRow();
        }

        public class MwAccessLogin_RecipientRow : TypedRow
        {
            internal MwAccessLogin_RecipientRow(DataRowBuilder builder) : base(builder) { }

            public string MwAccessLoginCode { get => this.Get<string>("MwAccessLoginCode"); set => this.Set("MwAccessLoginCode", value); }
            public string RecipientBankCode { get => this.Get<string>("RecipientBankCode"); set => this.Set("RecipientBankCode", value); }
            public string RecipientName { get => this.Get<string>("RecipientName"); set => this.Set("RecipientName", value); }
        }

        public class MwAccessLogin_Bank_LegalEntityDataTable : TypedTable<MwAccessLogin_Bank_LegalEntityRow>
        {
            public MwAccessLogin_Bank_LegalEntityDataTable() : base("MwAccessLogin_Bank_LegalEntity") { }

            protected override void InitColumns()
            {
                this.Column<string>("MwAccessLoginCode");
                this.Column<string>("BankCode");
                this.Column<string>("LegalEntityBIC");
                // Legal entities are listed per login and bank. No relation links this BankCode to
                // MwAccessLogin_Bank, so this data set does not require the pair to appear there
                // as well.
                this.Key("MwAccessLoginCode", "BankCode", "LegalEntityBIC");
            }
            public MwAccessLogin_Bank_LegalEntityRow FindByMwAccessLoginCodeBankCodeLegalEntityBIC(string MwAccessLoginCode, string BankCode, string LegalEntityBIC) => this.FindRow(MwAccessLoginCode, BankCode, LegalEntityBIC);
            /// <summary>
            /// New rows here carry three key columns, and all three must be filled because the key
            /// is made of them.
            /// </summary>
            public MwAccessLogin_Bank_LegalEntityRow NewMwAccessLogin_Bank_LegalEntityRow() => this.NewTypedRow();
        }

        public class MwAccessLogin_Bank_LegalEntityRow : TypedRow
        {
            internal MwAccessLogin_Bank_LegalEntityRow(DataRowBuilder builder) : base(builder) { }

            public string MwAccessLoginCode { get => this.Get<string>("MwAccessLoginCode"); set => this.Set("MwAccessLoginCode", value); }
            public string BankCode { get => this.Get<string>("BankCode"); set => this.Set("BankCode", value); }
            public string LegalEntityBIC { get => this.Get<string>("LegalEntityBIC"); set => this.Set("LegalEntityBIC", value); }
        }
    }
}
