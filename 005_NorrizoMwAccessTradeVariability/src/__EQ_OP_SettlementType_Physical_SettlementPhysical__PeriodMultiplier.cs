/*
 * Integer property giving the number of days to physical settlement for one SettlementPhysical
 * instance, computed in InitializeValue.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementType_Physical_SettlementPhysical__PeriodMultiplier : TypedPropertyInstance_Integer
    {
        public __EQ_OP_SettlementType_Physical_SettlementPhysical_ __EQ_OP_SettlementType_Physical_SettlementPhysical_;
        public __EQ_OP_SettlementType_Physical_SettlementPhysical__PeriodMultiplier(__EQ_OP_SettlementType_Physical_SettlementPhysical_ __eq_op_settlementType_physical_settlementPhysical_)
            : base(__eq_op_settlementType_physical_settlementPhysical_, __eq_op_settlementType_physical_settlementPhysical_.TypedExtension.PeriodMultiplier)
        {
            this.__EQ_OP_SettlementType_Physical_SettlementPhysical_ = __eq_op_settlementType_physical_settlementPhysical_;
        }
        public override void Delete()
        {
            __EQ_OP_SettlementType_Physical_SettlementPhysical_ = null;
            base.Delete();
        }
        /// <summary>
        /// Looks up the exchange row for the equity's ExchangeCode, prefers the deal's
        /// SettlementDelay and otherwise uses the row's CashSettlementDelay; e.g. no deal delay and
        /// a row delay of 3 give "3".
        /// </summary>
        public override void InitializeValue()
        {
            string exchangeCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value;
            Norrizo.MwAccess.DataSetFactory.Equity.ExchangeRow exchangeRow = DocumentTypeInstance.Equity.Exchange.FindByCode(exchangeCode);
            // An unknown code stops initialization with NotSupportedException, even when the deal
            // supplies a delay.
            if (exchangeRow == null)
            {
                throw new System.NotSupportedException("Unexpected ExchangeCode (" + exchangeCode + ") while looking for PeriodMultiplier, means PhysicalSettlementDelay");
            }
            string value = null;
            var physicalSettlementDelay = DocumentTypeInstance.UtsDeal?.SettlementDelay;
            value = (physicalSettlementDelay ?? exchangeRow.CashSettlementDelay).ToString();
            // With no _AM_ instance but an _SH_ instance, the value becomes "2" whatever was
            // computed above.
            if (DocumentTypeInstance?.__?._EQ_?._AM_ == null)
                if (DocumentTypeInstance?.__?._EQ_?._SH_ != null)
                    value = "2";
            Value = value;
        }
    }
}
