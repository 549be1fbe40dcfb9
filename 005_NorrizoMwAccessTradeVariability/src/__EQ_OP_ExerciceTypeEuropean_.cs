/*
 * Per-trade instance of the European exercise variant. It is linked both to the parent
 * exercise-type instance and to the shared rule-set definition held in TypedExtension. The
 * constructor registers it as the parent's _European_ and creates one typed instance per
 * definition property plus the expiry-date child. Those definitions must therefore already exist
 * in the rule set.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean_ : TypedExtensionInstance
    {
        public __EQ_OP_ExerciceType_ __EQ_OP_ExerciceType_;
        public __EQ_OP_ExerciceTypeEuropean TypedExtension;
        public __EQ_OP_ExerciceTypeEuropean__ExpiryDate_XmlOnlyBefore ExpiryDate_XmlOnlyBefore;
        public __EQ_OP_ExerciceTypeEuropean__EquityExpirationTimeType_XmlOnlyBefore EquityExpirationTimeType_XmlOnlyBefore;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_ _ExpiryDate_;

        public __EQ_OP_ExerciceTypeEuropean_(__EQ_OP_ExerciceType_ __eq_op_exerciceType_)
            : base(__eq_op_exerciceType_, __eq_op_exerciceType_.RuleSet.__EQ_OP_ExerciceTypeEuropean)
        {
            this.__EQ_OP_ExerciceType_ = __eq_op_exerciceType_;
            this.__EQ_OP_ExerciceType_._European_ = this;
            TypedExtension = this.RuleSet.__EQ_OP_ExerciceTypeEuropean;

            ExpiryDate_XmlOnlyBefore = new __EQ_OP_ExerciceTypeEuropean__ExpiryDate_XmlOnlyBefore(this);
            EquityExpirationTimeType_XmlOnlyBefore = new __EQ_OP_ExerciceTypeEuropean__EquityExpirationTimeType_XmlOnlyBefore(this);
            _ExpiryDate_ = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_(this);
        }

        /// <summary>
        /// The parent exercise-type instance is created first because the next line reads it back
        /// from __eq_op._ExerciceType_.
        /// </summary>
        public static void Build(__EQ_OP_ __eq_op)
        {
            new __EQ_OP_ExerciceType_(__eq_op);
            new __EQ_OP_ExerciceTypeEuropean_(__eq_op._ExerciceType_);
        }

        /// <summary>
        /// Children are deleted first, while their links are still set. The parent exercise-type
        /// instance is then deleted too, so removing the European variant removes the whole
        /// exercise-type instance.
        /// </summary>
        public override void Delete()
        {
            _ExpiryDate_.Delete();
            _ExpiryDate_ = null;
            ExpiryDate_XmlOnlyBefore.Delete();
            ExpiryDate_XmlOnlyBefore = null;
            EquityExpirationTimeType_XmlOnlyBefore.Delete();
            EquityExpirationTimeType_XmlOnlyBefore = null;
            TypedExtension = null;
            this.__EQ_OP_ExerciceType_.Delete();
            this.__EQ_OP_ExerciceType_._European_ = null;
            this.__EQ_OP_ExerciceType_ = null;
            base.Delete();
        }
    }
}
