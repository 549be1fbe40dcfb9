/*
 * Builds a typed data set of ten tables: legal entities, product types, derivatives and their
 * areas, master agreements, document types, and the agreements signed between two legal entities.
 * InitTables registers every table, each of which declares its string columns and its key in
 * InitColumns, and then joins the tables with named relations over those columns. The nested row
 * classes read and write their columns by name, and walk the same relations by name: Parent gives
 * the single row above a row and Children gives the rows below it. The FindBy methods pass their
 * arguments to FindRow in the order of the table's key, so a lookup must supply every key value.
 */
namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Data;

    /// <summary>
    /// The master agreements of each derivative and area, the document types they allow, and the
    /// agreements signed between two legal entities (file version LegalEntityAgreement).
    /// </summary>
    public class LegalEntityAgreement : TypedDataSetBase
    {
        /// <summary>
        /// Each property looks up its table by the same string that the table's constructor passes
        /// to base, for example "LegalEntity" both here and in LegalEntityDataTable, so renaming
        /// one side breaks the lookup. The properties keep no field of their own, and every call
        /// goes through Get.
        /// </summary>
        public LegalEntityDataTable LegalEntity => this.Get<LegalEntityDataTable>("LegalEntity");
        public ProductTypeDataTable ProductType => this.Get<ProductTypeDataTable>("ProductType");
        public DerivativeDataTable Derivative => this.Get<DerivativeDataTable>("Derivative");
        public Derivative_AreaDataTable Derivative_Area => this.Get<Derivative_AreaDataTable>("Derivative_Area");
        public MasterAgreementDataTable MasterAgreement => this.Get<MasterAgreementDataTable>("MasterAgreement");
        public MasterAgreement_Derivative_AreaDataTable MasterAgreement_Derivative_Area => this.Get<MasterAgreement_Derivative_AreaDataTable>("MasterAgreement_Derivative_Area");
        public DocumentTypeDataTable DocumentType => this.Get<DocumentTypeDataTable>("DocumentType");
        public SignedAgreementDataTable SignedAgreement => this.Get<SignedAgreementDataTable>("SignedAgreement");
        public LEA_LEB_Derivative_AreaDataTable LEA_LEB_Derivative_Area => this.Get<LEA_LEB_Derivative_AreaDataTable>("LEA_LEB_Derivative_Area");
        public SignedAgreement_AreaDataTable SignedAgreement_Area => this.Get<SignedAgreement_AreaDataTable>("SignedAgreement_Area");

        /// <summary>
        /// The Table calls come first and the Relation calls second. Each Relation call takes its
        /// own name, then the parent table and columns, then the child table and columns, all as
        /// strings that must match the Column names declared in the InitColumns methods below.
        /// Multi-column relations list their columns comma-separated, in the same order on both
        /// sides. The row classes reach a relation only through its name, so renaming a relation
        /// here means renaming it in their Parent and Children calls too.
        /// </summary>
        protected override void InitTables()
        {
            this.Table<LegalEntityDataTable>();
            this.Table<ProductTypeDataTable>();
            this.Table<DerivativeDataTable>();
            this.Table<Derivative_AreaDataTable>();
            this.Table<MasterAgreementDataTable>();
            this.Table<MasterAgreement_Derivative_AreaDataTable>();
            this.Table<DocumentTypeDataTable>();
            this.Table<SignedAgreementDataTable>();
            this.Table<LEA_LEB_Derivative_AreaDataTable>();
            this.Table<SignedAgreement_AreaDataTable>();
            // A Derivative_Area row belongs to a Derivative through DerivativeCode alone; AreaCode
            // lets one derivative appear once for each of its areas.
            this.Relation("FK_Derivative_Derivative_Area", "Derivative", "Code", "Derivative_Area", "DerivativeCode");
            // A MasterAgreement row is keyed by code and derivative only, so it fans out over
            // areas. For example, master agreement M for derivative D covering areas A1 and A2 has
            // two children, (M, D, A1) and (M, D, A2).
            this.Relation("FK_MasterAgreement_MasterAgreement_Derivative_Area", "MasterAgreement", "MasterAgreementCode,DerivativeCode", "MasterAgreement_Derivative_Area", "MasterAgreementCode,DerivativeCode");
            // The same child rows also sit under Derivative_Area on (DerivativeCode, AreaCode), so
            // each MasterAgreement_Derivative_Area row has two parents. Those rows can be reached
            // from a MasterAgreementRow or from a Derivative_AreaRow.
            this.Relation("FK_Derivative_Area_MasterAgreement_Derivative_Area", "Derivative_Area", "DerivativeCode,AreaCode", "MasterAgreement_Derivative_Area", "DerivativeCode,AreaCode");
            // LegalEntity is the parent of SignedAgreement twice, once through each BIC column. An
            // entity's signed agreements are therefore split over two relations, according to
            // whether it stands on side A or side B. No row class here exposes either relation.
            this.Relation("FK_LegalEntity_SignedAgreement_A", "LegalEntity", "BIC", "SignedAgreement", "LegalEntityBIC__A");
            this.Relation("FK_LegalEntity_SignedAgreement_B", "LegalEntity", "BIC", "SignedAgreement", "LegalEntityBIC__B");
            // LEA_LEB_Derivative_Area repeats the same two-sided pattern, with one relation for
            // each BIC column.
            this.Relation("FK_LegalEntity_LEA_LEB_Derivative_Area_A", "LegalEntity", "BIC", "LEA_LEB_Derivative_Area", "LegalEntityBIC__A");
            this.Relation("FK_LegalEntity_LEA_LEB_Derivative_Area_B", "LegalEntity", "BIC", "LEA_LEB_Derivative_Area", "LegalEntityBIC__B");
            // SignedAgreement_Area has two parents. One is its signed agreement, matched on both
            // BICs, the master agreement code and the derivative. The other is the pair's
            // derivative-and-area row, matched on both BICs, the derivative and the area. The
            // child key is the union of the two column lists, so there is one row per signed
            // agreement and area.
            this.Relation("FK_SignedAgreement_SignedAgreement_Area", "SignedAgreement", "LegalEntityBIC__A,LegalEntityBIC__B,MasterAgreementCode,DerivativeCode", "SignedAgreement_Area", "LegalEntityBIC__A,LegalEntityBIC__B,MasterAgreementCode,DerivativeCode");
            this.Relation("FK_LEA_LEB_Derivative_Area_SignedAgreement_Area", "LEA_LEB_Derivative_Area", "LegalEntityBIC__A,LegalEntityBIC__B,DerivativeCode,AreaCode", "SignedAgreement_Area", "LegalEntityBIC__A,LegalEntityBIC__B,DerivativeCode,AreaCode");
            // The parent columns here are not MasterAgreement_Derivative_Area's key
            // (MasterAgreementCode, DerivativeCode, AreaCode), and this is the only relation given
            // a further false argument. One parent can have several children: (D, A1, V) matches
            // DocumentType rows (D, U1, A1, V) and (D, U2, A1, V) for two underlying types U1 and
            // U2.
            this.Relation("FK_MasterAgreement_Derivative_Area_DocumentType", "MasterAgreement_Derivative_Area", "DerivativeCode,AreaCode,MasterAgreementVersion", "DocumentType", "DerivativeCode,AreaCode,MasterAgreementVersion", false);
        }

        /// <summary>
        /// LegalEntity, SignedAgreement, LEA_LEB_Derivative_Area and SignedAgreement_Area are the
        /// only tables here that have methods for adding rows; the other tables offer only lookups.
        /// </summary>
        public class LegalEntityDataTable : TypedTable<LegalEntityRow>
        {
            public LegalEntityDataTable() : base("LegalEntity") { }

            protected override void InitColumns()
            {
                this.Column<string>("BIC");
                this.Column<string>("Name");
                // BIC is the value that every LegalEntityBIC__A and LegalEntityBIC__B column in
                // SignedAgreement and LEA_LEB_Derivative_Area refers to through the relations in
                // InitTables.
                this.Key("BIC");
            }
            /// <summary>
            /// The BIC goes to FindRow exactly as given; this method does no trimming or case
            /// folding of its own.
            /// </summary>
            public LegalEntityRow FindByBIC(string BIC) => this.FindRow(BIC);
            public LegalEntityRow NewLegalEntityRow() => this.NewTypedRow();
            public void AddLegalEntityRow(LegalEntityRow row) => this.AddTypedRow(row);
        }

        /// <summary>
        /// A row wrapper takes only a DataRowBuilder, which System.Data hands out only to a table
        /// that is creating a row. Instances therefore come from the table, through
        /// NewLegalEntityRow, and the internal constructor keeps other assemblies from calling it.
        /// </summary>
        public class LegalEntityRow : TypedRow
        {
            internal LegalEntityRow(DataRowBuilder builder) : base(builder) { }

            public string BIC { get => this.Get<string>("BIC"); set => this.Set("BIC", value); }
            public string Name { get => this.Get<string>("Name"); set => this.Set("Name", value); }
        }

        /// <summary>
        /// ProductType takes part in no relation. Its DerivativeCode, UnderlyingTypeCode and
        /// MasterAgreementSelectingModeCode are plain strings, so a caller matching them to
        /// Derivative or DocumentType rows must look those rows up by value.
        /// </summary>
        public class ProductTypeDataTable : TypedTable<ProductTypeRow>
        {
            public ProductTypeDataTable() : base("ProductType") { }

            protected override void InitColumns()
            {
                this.Column<string>("MarkitwireName");
                this.Column<string>("Code");
                this.Column<string>("DerivativeCode");
                this.Column<string>("UnderlyingTypeCode");
                this.Column<string>("MasterAgreementSelectingModeCode");
                // The key is MarkitwireName, not Code, so two rows may share a Code as long as
                // their MarkitwireName differs. FindByMarkitwireName is the table's only lookup.
                this.Key("MarkitwireName");
            }
            public ProductTypeRow FindByMarkitwireName(string MarkitwireName) => this.FindRow(MarkitwireName);
        }

        public class ProductTypeRow : TypedRow
        {
            internal ProductTypeRow(DataRowBuilder builder) : base(builder) { }

            public string MarkitwireName { get => this.Get<string>("MarkitwireName"); set => this.Set("MarkitwireName", value); }
            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string UnderlyingTypeCode { get => this.Get<string>("UnderlyingTypeCode"); set => this.Set("UnderlyingTypeCode", value); }
            public string MasterAgreementSelectingModeCode { get => this.Get<string>("MasterAgreementSelectingModeCode"); set => this.Set("MasterAgreementSelectingModeCode", value); }
        }

        /// <summary>
        /// Derivative holds Code alone and serves as the parent of Derivative_Area through
        /// FK_Derivative_Derivative_Area. DerivativeRow has no child accessor, so a caller moving
        /// down from a derivative has to search Derivative_Area itself.
        /// </summary>
        public class DerivativeDataTable : TypedTable<DerivativeRow>
        {
            public DerivativeDataTable() : base("Derivative") { }

            protected override void InitColumns()
            {
                this.Column<string>("Code");
                this.Key("Code");
            }
            public DerivativeRow FindByCode(string Code) => this.FindRow(Code);
        }

        public class DerivativeRow : TypedRow
        {
            internal DerivativeRow(DataRowBuilder builder) : base(builder) { }

            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
        }

        public class Derivative_AreaDataTable : TypedTable<Derivative_AreaRow>
        {
            public Derivative_AreaDataTable() : base("Derivative_Area") { }

            protected override void InitColumns()
            {
                this.Column<string>("DerivativeCode");
                this.Column<string>("AreaCode");
                // The two-column key allows each area once per derivative; the same AreaCode may
                // recur under other derivatives.
                this.Key("DerivativeCode", "AreaCode");
            }
            public Derivative_AreaRow FindByDerivativeCodeAreaCode(string DerivativeCode, string AreaCode) => this.FindRow(DerivativeCode, AreaCode);
        }

        public class Derivative_AreaRow : TypedRow
        {
            internal Derivative_AreaRow(DataRowBuilder builder) : base(builder) { }

            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            public DerivativeRow DerivativeRow => this.Parent<DerivativeRow>("FK_Derivative_Derivative_Area");
            /// <summary>
            /// Returns the master agreements used in this derivative's area, one row per
            /// MasterAgreementCode, because the child key adds only that column to (DerivativeCode,
            /// AreaCode).
            /// </summary>
            public MasterAgreement_Derivative_AreaRow[] GetMasterAgreement_Derivative_AreaRows() => this.Children<MasterAgreement_Derivative_AreaRow>("FK_Derivative_Area_MasterAgreement_Derivative_Area");
        }

        public class MasterAgreementDataTable : TypedTable<MasterAgreementRow>
        {
            public MasterAgreementDataTable() : base("MasterAgreement") { }

            protected override void InitColumns()
            {
                this.Column<string>("MasterAgreementCode");
                this.Column<string>("DerivativeCode");
                this.Column<string>("Version");
                // Version lies outside the key, so there is one Version per code and derivative.
                // The area rows carry their own MasterAgreementVersion column, and DocumentType is
                // matched on that column, not on this one.
                this.Key("MasterAgreementCode", "DerivativeCode");
            }
            public MasterAgreementRow FindByMasterAgreementCodeDerivativeCode(string MasterAgreementCode, string DerivativeCode) => this.FindRow(MasterAgreementCode, DerivativeCode);
        }

        public class MasterAgreementRow : TypedRow
        {
            internal MasterAgreementRow(DataRowBuilder builder) : base(builder) { }

            public string MasterAgreementCode { get => this.Get<string>("MasterAgreementCode"); set => this.Set("MasterAgreementCode", value); }
            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string Version { get => this.Get<string>("Version"); set => this.Set("Version", value); }
            /// <summary>
            /// Returns one row for each area this master agreement covers for its derivative; a
            /// master agreement with no area rows returns an empty array.
            /// </summary>
            public MasterAgreement_Derivative_AreaRow[] GetMasterAgreement_Derivative_AreaRows() => this.Children<MasterAgreement_Derivative_AreaRow>("FK_MasterAgreement_MasterAgreement_Derivative_Area");
        }

        public class MasterAgreement_Derivative_AreaDataTable : TypedTable<MasterAgreement_Derivative_AreaRow>
        {
            public MasterAgreement_Derivative_AreaDataTable() : base("MasterAgreement_Derivative_Area") { }

            protected override void InitColumns()
            {
                this.Column<string>("MasterAgreementCode");
                this.Column<string>("DerivativeCode");
                this.Column<string>("AreaCode");
                this.Column<string>("MasterAgreementVersion");
                // MasterAgreementVersion lies outside the key, so each code, derivative and area
                // combination holds exactly one version.
                this.Key("MasterAgreementCode", "DerivativeCode", "AreaCode");
            }
            public MasterAgreement_Derivative_AreaRow FindByMasterAgreementCodeDerivativeCodeAreaCode(string MasterAgreementCode, string DerivativeCode, string AreaCode) => this.FindRow(MasterAgreementCode, DerivativeCode, AreaCode);
        }

        public class MasterAgreement_Derivative_AreaRow : TypedRow
        {
            internal MasterAgreement_Derivative_AreaRow(DataRowBuilder builder) : base(builder) { }

            public string MasterAgreementCode { get => this.Get<string>("MasterAgreementCode"); set => this.Set("MasterAgreementCode", value); }
            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            public string MasterAgreementVersion { get => this.Get<string>("MasterAgreementVersion"); set => this.Set("MasterAgreementVersion", value); }
            public MasterAgreementRow MasterAgreementRowParent => this.Parent<MasterAgreementRow>("FK_MasterAgreement_MasterAgreement_Derivative_Area");
            public Derivative_AreaRow Derivative_AreaRowParent => this.Parent<Derivative_AreaRow>("FK_Derivative_Area_MasterAgreement_Derivative_Area");
            /// <summary>
            /// MasterAgreementCode plays no part in this match. Two area rows of the same
            /// derivative and area, under different master agreement codes but with the same
            /// MasterAgreementVersion, therefore return the same document types.
            /// </summary>
            public DocumentTypeRow[] GetDocumentTypeRows() => this.Children<DocumentTypeRow>("FK_MasterAgreement_Derivative_Area_DocumentType");
        }

        public class DocumentTypeDataTable : TypedTable<DocumentTypeRow>
        {
            public DocumentTypeDataTable() : base("DocumentType") { }

            protected override void InitColumns()
            {
                this.Column<string>("DerivativeCode");
                this.Column<string>("UnderlyingTypeCode");
                this.Column<string>("AreaCode");
                this.Column<string>("MasterAgreementVersion");
                this.Column<string>("Code");
                this.Column<string>("AnnexType");
                // A lookup needs all four values. DerivativeCode, AreaCode and
                // MasterAgreementVersion are also held by a MasterAgreement_Derivative_Area row;
                // UnderlyingTypeCode is the one that row lacks. Code and AnnexType are the
                // payload.
                this.Key("DerivativeCode", "UnderlyingTypeCode", "AreaCode", "MasterAgreementVersion");
            }
            public DocumentTypeRow FindByDerivativeCodeUnderlyingTypeCodeAreaCodeMasterAgreementVersion(string DerivativeCode, string UnderlyingTypeCode, string AreaCode, string MasterAgreementVersion) => this.FindRow(DerivativeCode, UnderlyingTypeCode, AreaCode, MasterAgreementVersion);
        }

        public class DocumentTypeRow : TypedRow
        {
            internal DocumentTypeRow(DataRowBuilder builder) : base(builder) { }

            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string UnderlyingTypeCode { get => this.Get<string>("UnderlyingTypeCode"); set => this.Set("UnderlyingTypeCode", value); }
            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            public string MasterAgreementVersion { get => this.Get<string>("MasterAgreementVersion"); set => this.Set("MasterAgreementVersion", value); }
            public string Code { get => this.Get<string>("Code"); set => this.Set("Code", value); }
            public string AnnexType { get => this.Get<string>("AnnexType"); set => this.Set("AnnexType", value); }
        }

        public class SignedAgreementDataTable : TypedTable<SignedAgreementRow>
        {
            public SignedAgreementDataTable() : base("SignedAgreement") { }

            protected override void InitColumns()
            {
                this.Column<string>("LegalEntityBIC__A");
                this.Column<string>("LegalEntityBIC__B");
                this.Column<string>("MasterAgreementCode");
                this.Column<string>("DerivativeCode");
                this.Column<string>("MasterAgreementVersion");
                // AgreementDate is stored as a string; nothing here parses it or checks its
                // format.
                this.Column<string>("AgreementDate");
                // The pair of BICs is ordered: (A, B, M, D) and (B, A, M, D) are different keys. A
                // lookup must use the order the row was stored in. Version and date lie outside
                // the key, so there is one row per ordered pair, master agreement code and
                // derivative.
                this.Key("LegalEntityBIC__A", "LegalEntityBIC__B", "MasterAgreementCode", "DerivativeCode");
            }
            public SignedAgreementRow FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCode(string LegalEntityBIC__A, string LegalEntityBIC__B, string MasterAgreementCode, string DerivativeCode) => this.FindRow(LegalEntityBIC__A, LegalEntityBIC__B, MasterAgreementCode, DerivativeCode);
            /// <summary>
            /// Takes the two entity rows and passes their BIC values. A null entity gives a null
            /// BIC through ?. instead of throwing here. The arguments follow the column order of
            /// InitColumns, so they must move with it if the columns are reordered.
            /// </summary>
            public SignedAgreementRow AddSignedAgreementRow(LegalEntityRow legalEntityA, LegalEntityRow legalEntityB, string MasterAgreementCode, string DerivativeCode, string MasterAgreementVersion, string AgreementDate) => this.AddTypedRow(legalEntityA?.BIC, legalEntityB?.BIC, MasterAgreementCode, DerivativeCode, MasterAgreementVersion, AgreementDate);
        }

        public class SignedAgreementRow : TypedRow
        {
            internal SignedAgreementRow(DataRowBuilder builder) : base(builder) { }

            public string LegalEntityBIC__A { get => this.Get<string>("LegalEntityBIC__A"); set => this.Set("LegalEntityBIC__A", value); }
            public string LegalEntityBIC__B { get => this.Get<string>("LegalEntityBIC__B"); set => this.Set("LegalEntityBIC__B", value); }
            public string MasterAgreementCode { get => this.Get<string>("MasterAgreementCode"); set => this.Set("MasterAgreementCode", value); }
            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string MasterAgreementVersion { get => this.Get<string>("MasterAgreementVersion"); set => this.Set("MasterAgreementVersion", value); }
            public string AgreementDate { get => this.Get<string>("AgreementDate"); set => this.Set("AgreementDate", value); }
        }

        public class LEA_LEB_Derivative_AreaDataTable : TypedTable<LEA_LEB_Derivative_AreaRow>
        {
            public LEA_LEB_Derivative_AreaDataTable() : base("LEA_LEB_Derivative_Area") { }

            protected override void InitColumns()
            {
                this.Column<string>("LegalEntityBIC__A");
                this.Column<string>("LegalEntityBIC__B");
                this.Column<string>("DerivativeCode");
                this.Column<string>("AreaCode");
                // The key is an ordered pair of BICs plus derivative and area, so entity A dealing
                // with B in an area makes a row distinct from B dealing with A.
                this.Key("LegalEntityBIC__A", "LegalEntityBIC__B", "DerivativeCode", "AreaCode");
            }
            public LEA_LEB_Derivative_AreaRow FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode(string LegalEntityBIC__A, string LegalEntityBIC__B, string DerivativeCode, string AreaCode) => this.FindRow(LegalEntityBIC__A, LegalEntityBIC__B, DerivativeCode, AreaCode);
            public LEA_LEB_Derivative_AreaRow NewLEA_LEB_Derivative_AreaRow() => this.NewTypedRow();
            /// <summary>
            /// Like AddSignedAgreementRow, this takes entity rows, passes their BICs through ?.,
            /// and keeps its arguments in the column order declared above.
            /// </summary>
            public LEA_LEB_Derivative_AreaRow AddLEA_LEB_Derivative_AreaRow(LegalEntityRow legalEntityA, LegalEntityRow legalEntityB, string DerivativeCode, string AreaCode) => this.AddTypedRow(legalEntityA?.BIC, legalEntityB?.BIC, DerivativeCode, AreaCode);
        }

        public class LEA_LEB_Derivative_AreaRow : TypedRow
        {
            internal LEA_LEB_Derivative_AreaRow(DataRowBuilder builder) : base(builder) { }

            public string LegalEntityBIC__A { get => this.Get<string>("LegalEntityBIC__A"); set => this.Set("LegalEntityBIC__A", value); }
            public string LegalEntityBIC__B { get => this.Get<string>("LegalEntityBIC__B"); set => this.Set("LegalEntityBIC__B", value); }
            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            /// <summary>
            /// Returns the signed agreements that cover this pair, derivative and area, one per
            /// MasterAgreementCode, since that column is all the child key adds to this row's four.
            /// </summary>
            public SignedAgreement_AreaRow[] GetSignedAgreement_AreaRows() => this.Children<SignedAgreement_AreaRow>("FK_LEA_LEB_Derivative_Area_SignedAgreement_Area");
        }

        public class SignedAgreement_AreaDataTable : TypedTable<SignedAgreement_AreaRow>
        {
            public SignedAgreement_AreaDataTable() : base("SignedAgreement_Area") { }

            protected override void InitColumns()
            {
                this.Column<string>("LegalEntityBIC__A");
                this.Column<string>("LegalEntityBIC__B");
                this.Column<string>("MasterAgreementCode");
                this.Column<string>("DerivativeCode");
                this.Column<string>("MasterAgreementVersion");
                this.Column<string>("AreaCode");
                // The key is the union of both parents' relation columns. MasterAgreementVersion
                // lies outside it and joins no relation.
                this.Key("LegalEntityBIC__A", "LegalEntityBIC__B", "MasterAgreementCode", "DerivativeCode", "AreaCode");
            }
            public SignedAgreement_AreaRow FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCodeAreaCode(string LegalEntityBIC__A, string LegalEntityBIC__B, string MasterAgreementCode, string DerivativeCode, string AreaCode) => this.FindRow(LegalEntityBIC__A, LegalEntityBIC__B, MasterAgreementCode, DerivativeCode, AreaCode);
            /// <summary>
            /// Unlike the other add methods, this takes the BICs as raw strings rather than entity
            /// rows. The arguments follow the column order, so MasterAgreementVersion comes before
            /// AreaCode.
            /// </summary>
            public SignedAgreement_AreaRow AddSignedAgreement_AreaRow(string LegalEntityBIC__A, string LegalEntityBIC__B, string MasterAgreementCode, string DerivativeCode, string MasterAgreementVersion, string AreaCode) => this.AddTypedRow(LegalEntityBIC__A, LegalEntityBIC__B, MasterAgreementCode, DerivativeCode, MasterAgreementVersion, AreaCode);
        }

        public class SignedAgreement_AreaRow : TypedRow
        {
            internal SignedAgreement_AreaRow(DataRowBuilder builder) : base(builder) { }

            public string LegalEntityBIC__A { get => this.Get<string>("LegalEntityBIC__A"); set => this.Set("LegalEntityBIC__A", value); }
            public string LegalEntityBIC__B { get => this.Get<string>("LegalEntityBIC__B"); set => this.Set("LegalEntityBIC__B", value); }
            public string MasterAgreementCode { get => this.Get<string>("MasterAgreementCode"); set => this.Set("MasterAgreementCode", value); }
            public string DerivativeCode { get => this.Get<string>("DerivativeCode"); set => this.Set("DerivativeCode", value); }
            public string MasterAgreementVersion { get => this.Get<string>("MasterAgreementVersion"); set => this.Set("MasterAgreementVersion", value); }
            public string AreaCode { get => this.Get<string>("AreaCode"); set => this.Set("AreaCode", value); }
            /// <summary>
            /// Only the SignedAgreement parent has an accessor here. The LEA_LEB_Derivative_Area
            /// parent is reached from the other side, through GetSignedAgreement_AreaRows.
            /// </summary>
            public SignedAgreementRow SignedAgreementRowParent => this.Parent<SignedAgreementRow>("FK_SignedAgreement_SignedAgreement_Area");
        }
    }
}
