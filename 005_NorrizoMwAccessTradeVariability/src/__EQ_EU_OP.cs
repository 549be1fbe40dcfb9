/*
 * Defines the EQ_EU_OP extension, which has two parents, together with its per-document instance.
 * The extension registers under __EQ_EU with segment "OP" and under __EQ_OP with segment "EU", and
 * writes itself into both parents' fields. The instance does the same with an EQ_EU instance and
 * an EQ_OP instance, but only the EQ_EU one is passed to the base constructor as parent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_EU_OP : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_EU __EQ_EU;
        public __EQ_OP __EQ_OP;
        public __EQ_OP_SH_EU _SH;
        public __EQ_OP_IN_EU _IN;

        public __EQ_EU_OP(RuleSet dataStorage)
            : base
            (
                dataStorage: dataStorage,
                extensionCodeSuffix: "EQ_EU_OP",
                multiInheritedDocumentTypeExtensionIdentifications: new MultiInheritedDocumentTypeExtensionIdentification[] { new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "OP"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP, "EU") }
            )
        {
            this.__EQ_EU = dataStorage.__EQ_EU;
            this.__EQ_EU._OP = this;

            this.__EQ_OP = dataStorage.__EQ_OP;
            this.__EQ_OP._EU = this;
        }
    }

    public class __EQ_EU_OP_ : TypedExtensionInstance
    {
        public __EQ_EU_ __EQ_EU;
        public __EQ_OP_ __EQ_OP;

        public __EQ_EU_OP TypedExtension;

        public __EQ_OP_SH_EU_ _SH_;

        public __EQ_OP_IN_EU_ _IN_;

        public __EQ_EU_OP_(__EQ_EU_ __eq_eu, __EQ_OP_ __eq_op)
            : base(__eq_eu, __eq_eu.RuleSet.__EQ_EU_OP)
        {
            this.__EQ_EU = __eq_eu;
            this.__EQ_EU._OP_ = this;

            this.__EQ_OP = __eq_op;
            this.__EQ_OP._EU_ = this;

            this.TypedExtension = this.RuleSet.__EQ_EU_OP;
        }
        /// <summary>
        /// Takes both parents from the master-agreement-selecting instance's ___._EQ_, whose _EU_
        /// and _OP_ must already be built. If either is null, the chained constructor throws
        /// NullReferenceException.
        /// </summary>
        public __EQ_EU_OP_(_MasterAgreementSelecting_ _mas_)
            : this(_mas_.___._EQ_._EU_, _mas_.___._EQ_._OP_)
        { }

        public override void Delete()
        {
            this.TypedExtension = null;
            this.__EQ_OP._EU_ = null;
            this.__EQ_OP = null;
            this.__EQ_EU._OP_ = null;
            this.__EQ_EU = null;
            base.Delete();
        }
    }
}
