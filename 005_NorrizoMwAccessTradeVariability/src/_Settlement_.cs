/*
 * Defines the shared Settlement_ child of the equity-option settlement-type extension, its
 * per-document instance with one settlementType string, and two static helpers for settlement
 * currency. The definition maps settlementType to a settlementType SWBML node placed after the
 * siblings of equityExercise. Each instance copies the option's SettlementType into that property
 * when it is initialised. One helper picks a settlement currency from the underlying's exchange
 * area. The other pushes a chosen settlement currency into the strike, price-per-option and
 * payment-amount currencies.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
namespace Norrizo.MwAccess.TradeVariability
{
    public class _Settlement_ : ChildBaseSharedInfoExtension
    {
        public Property_WithoutControl_String settlementType;
        /// <summary>
        /// Typed view of CommonParentExtension. The cast holds because the base constructor is
        /// given dataStorage.__EQ_OP_SettlementType as the parent.
        /// </summary>
        public __EQ_OP_SettlementType __EQ_OP_SettlementType
        {
            get
            {
                return (__EQ_OP_SettlementType)this.CommonParentExtension;
            }
        }
        public _Settlement_(RuleSet dataStorage)
        : base(dataStorage, "Settlement_", dataStorage.__EQ_OP_SettlementType, "_Settlement_")
        {
            // No control is attached, and the value is not propagated to trade-set legs.
            this.settlementType = new Property_WithoutControl_String(this, "settlementType", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, this.__EQ_OP_SettlementType.__EQ_OP.equityExercise, "settlementType"
            , null, new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
        }
    }
    public class __EQ_OP_SettlementType___Settlement__ : TypedExtensionInstance
    {
        public __EQ_OP_SettlementType_ __EQ_OP_SettlementType_;
        public _Settlement_ TypedExtension;
        public __EQ_OP_SettlementType____settlementType settlementType;
        public I__EQ_OP_SettlementType___ __EQ_OP_SettlementType___
        {
            get
            {
                return this.__EQ_OP_SettlementType_.__EQ_OP_SettlementType___;
            }
        }
        /// <summary>
        /// Links to the parent instance and sets TypedExtension before creating settlementType,
        /// because the property's constructor reads TypedExtension.settlementType from this
        /// instance.
        /// </summary>
        public __EQ_OP_SettlementType___Settlement__(__EQ_OP_SettlementType_ __eq_op_settlementType_)
        : base(__eq_op_settlementType_, __eq_op_settlementType_.RuleSet._Settlement_)
        {
            this.__EQ_OP_SettlementType_ = __eq_op_settlementType_;
            this.__EQ_OP_SettlementType_._Settlement__ = this;
            this.TypedExtension = this.RuleSet._Settlement_;
            this.settlementType = new __EQ_OP_SettlementType____settlementType(this);
        }
        /// <summary>
        /// Tears down in reverse order of construction: first the child property, then the
        /// definition link, then the parent's back-reference and this instance's link to the
        /// parent.
        /// </summary>
        public override void Delete()
        {
            this.settlementType.Delete();
            this.settlementType = null;
            this.TypedExtension = null;
            this.__EQ_OP_SettlementType_._Settlement__ = null;
            this.__EQ_OP_SettlementType_ = null;
            base.Delete();
        }
    }
    public class __EQ_OP_SettlementType____settlementType : TypedPropertyInstance_String
    {
        public __EQ_OP_SettlementType___Settlement__ __EQ_OP_SettlementType___Settlement__;
        public __EQ_OP_SettlementType____settlementType(__EQ_OP_SettlementType___Settlement__ __eq_op_settlementType___settlement__)
        : base(__eq_op_settlementType___settlement__, __eq_op_settlementType___settlement__.TypedExtension.settlementType)
        {
            this.__EQ_OP_SettlementType___Settlement__ = __eq_op_settlementType___settlement__;
        }
        public override void Delete()
        {
            this.__EQ_OP_SettlementType___Settlement__ = null;
            base.Delete();
        }
        /// <summary>
        /// Starts from the option's current SettlementType value, reached through the parent
        /// settlement-type instance and its __EQ_OP_.
        /// </summary>
        public override void InitializeValue()
        {
            this.Value = this.__EQ_OP_SettlementType___Settlement__.__EQ_OP_SettlementType_.__EQ_OP_.SettlementType.Value;
        }
    }
    public static class __EQ_OP_SettlementType_____Settlement__
    {
        /// <summary>
        /// For exchange area AEJ or EMEA the result is USD, unless Tools.IsAejLikeHK accepts the
        /// exchange code; then, as for every other area, it is the given equity currency. Example:
        /// area EMEA with IsAejLikeHK false gives USD; area AEJ with IsAejLikeHK true and equity
        /// currency HKD gives HKD.
        /// </summary>
        public static void InitializeValue(TypedPropertyInstance_WithValue settlementCurrency, string equityCurrencyCodeValue)
        {
            // The underlying row comes from the document's master-agreement EQ_ instance, not from
            // settlementCurrency's own extension, so that instance and its Underlying must be
            // present.
            Norrizo.MwAccess.DataSetFactory.Equity.UnderlyingRow myUnderlyingRow = settlementCurrency.TypedExtensionInstance.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying;
            string exchangeCode = myUnderlyingRow.ExchangeCode;
            string areaCodeFromExchangeTable = myUnderlyingRow.ExchangeRow.AreaCode;
            if (areaCodeFromExchangeTable == "AEJ" ||
                areaCodeFromExchangeTable == "EMEA")
            {
                if (!Norrizo.MwAccess.MwAccessCommon.Tools.IsAejLikeHK(exchangeCode))
                {
                    settlementCurrency.Value = "USD";
                }
                else
                {
                    settlementCurrency.Value = equityCurrencyCodeValue;
                }
            }
            else
            {
                settlementCurrency.Value = equityCurrencyCodeValue;
            }
        }
        /// <summary>
        /// Propagates a new settlement currency. The strike currency is set on _SH_ if it exists,
        /// otherwise on _IN_; if neither exists, only the two currencies at the end change. In area
        /// EU the strike currency follows the settlement currency; in any other area it takes the
        /// exchange's own CurrencyCode.
        /// </summary>
        public static void ValueChanged(string settlementCurrencyValue, __EQ_OP_ __eq_op_)
        {
            Norrizo.MwAccess.DataSetFactory.Equity.ExchangeRow myExchangeRow = __eq_op_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
            if (__eq_op_._SH_ != null)
            {
                if (myExchangeRow.AreaCode == "EU")
                {
                    __eq_op_._SH_.StrikeCurrency.Value = settlementCurrencyValue;
                }
                else
                {
                    __eq_op_._SH_.StrikeCurrency.Value = myExchangeRow.CurrencyCode;
                }
            }
            else if (__eq_op_._IN_ != null)
            {
                if (myExchangeRow.AreaCode == "EU")
                {
                    __eq_op_._IN_.StrikeCurrency.Value = settlementCurrencyValue;
                }
                else
                {
                    __eq_op_._IN_.StrikeCurrency.Value = myExchangeRow.CurrencyCode;
                }
            }
            // These two always follow the settlement currency, whichever strike branch ran above.
            __eq_op_.PricePerOptionCurrency.Value = settlementCurrencyValue;
            __eq_op_.PaymentAmountCurrency.Value = settlementCurrencyValue;
        }
    }
}
