/*
 * Per-document instance of the physical settlement extension under an option settlement type
 * instance. The constructor links itself into the parent's _SettlementPhysical_. It then creates
 * the settlement currency and days-to-settle property instances and a _Settlement__ instance built
 * on the parent. The parent and that instance are exposed through I__EQ_OP_SettlementType___, and
 * Delete releases everything in reverse order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementType_Physical_SettlementPhysical_ : TypedExtensionInstance, I__EQ_OP_SettlementType___
    {
        public __EQ_OP_SettlementType_ __EQ_OP_SettlementType_;
        public _SettlementPhysical TypedExtension;

        public __EQ_OP_SettlementType_Physical_SettlementPhysical__SettlementCurrency SettlementCurrency;
        public __EQ_OP_SettlementType_Physical_SettlementPhysical__PeriodMultiplier PeriodMultiplier;
        public __EQ_OP_SettlementType___Settlement__ _Settlement__;
        /// <summary>
        /// Read through the parent on each access, so it fails once Delete has cleared
        /// __EQ_OP_SettlementType_.
        /// </summary>
        public I__EQ_OP_SettlementType_Physical_ __EQ_OP_SettlementType_Physical_
        {
            get
            {
                return __EQ_OP_SettlementType_.__EQ_OP_SettlementType_Physical_;
            }
        }
        public __EQ_OP_SettlementType_Physical_SettlementPhysical_(__EQ_OP_SettlementType_ __eq_op_settlementType_)
            : base(__eq_op_settlementType_, __eq_op_settlementType_.RuleSet._SettlementPhysical)
        {
            this.__EQ_OP_SettlementType_ = __eq_op_settlementType_;
            this.__EQ_OP_SettlementType_._SettlementPhysical_ = this;
            // Must be set before the property instances, whose base constructors read
            // TypedExtension.SettlementCurrency and TypedExtension.PeriodMultiplier.
            TypedExtension = RuleSet._SettlementPhysical;
            SettlementCurrency = new __EQ_OP_SettlementType_Physical_SettlementPhysical__SettlementCurrency(this);
            PeriodMultiplier = new __EQ_OP_SettlementType_Physical_SettlementPhysical__PeriodMultiplier(this);
            _Settlement__ = new __EQ_OP_SettlementType___Settlement__(__EQ_OP_SettlementType_);
        }
        public override void Delete()
        {
            _Settlement__.Delete();
            _Settlement__ = null;
            PeriodMultiplier.Delete();
            PeriodMultiplier = null;
            SettlementCurrency.Delete();
            SettlementCurrency = null;
            TypedExtension = null;
            __EQ_OP_SettlementType_._SettlementPhysical_ = null;
            __EQ_OP_SettlementType_ = null;
            base.Delete();
        }

        /// <summary>
        /// Explicit implementations expose the same fields to callers that hold only the interface.
        /// </summary>
        __EQ_OP_SettlementType_ I__EQ_OP_SettlementType___.__EQ_OP_SettlementType_
        {
            get
            {
                return __EQ_OP_SettlementType_;
            }
        }

        __EQ_OP_SettlementType___Settlement__ I__EQ_OP_SettlementType___._Settlement__
        {
            get
            {
                return _Settlement__;
            }
        }
    }
}
