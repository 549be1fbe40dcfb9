/*
 * Declares the optional TradeSetAndTradeState supplement under product-type selection, together
 * with its per-document instance. The rule-set class is built once from a RuleSet. It is switched
 * by the parent's TradeSetAndTradeState property and stores itself in
 * _ProductTypeSelecting._TradeSetAndTradeState. The instance class looks that definition up
 * through its parent instance and stores itself in the parent's _TradeSetAndTradeState_. The
 * definition must therefore exist before any instance is created.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
namespace Norrizo.MwAccess.TradeVariability
{
    public class _ProductTypeSelecting_TradeSetAndTradeState : BaseSupplementExtensionOptional
    {
        public _ProductTypeSelecting _ProductTypeSelecting;
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable _NoBrokerTradeIdEditable;
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly _NoBrokerTradeIdReadOnly;
        public _ProductTypeSelecting_TradeSetAndTradeStateYes _Yes;
        /// <summary>
        /// The base call names _ProductTypeSelecting as parent and its TradeSetAndTradeState
        /// property as the switch that turns this supplement on or off.
        /// </summary>
        public _ProductTypeSelecting_TradeSetAndTradeState(RuleSet ruleSet)
        : base(ruleSet, "ProductTypeSelecting_TradeSetAndTradeState", ruleSet._ProductTypeSelecting, "TradeSetAndTradeState", ruleSet._ProductTypeSelecting.TradeSetAndTradeState)
        {
            this._ProductTypeSelecting = ruleSet._ProductTypeSelecting;
            this._ProductTypeSelecting._TradeSetAndTradeState = this;
        }
    }
    public class _ProductTypeSelecting_TradeSetAndTradeState_ : TypedExtensionInstance
    {
        public _ProductTypeSelecting_ _ProductTypeSelecting_;
        public _ProductTypeSelecting_TradeSetAndTradeState TypedExtension;
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_ _NoBrokerTradeIdEditable_;
        public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ _NoBrokerTradeIdReadOnly_;
        public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _Yes_;
        public _ProductTypeSelecting_TradeSetAndTradeState_(_ProductTypeSelecting_ _productTypeSelecting)
        : base(_productTypeSelecting, _productTypeSelecting.TypedExtension._TradeSetAndTradeState)
        {
            this._ProductTypeSelecting_ = _productTypeSelecting;
            this._ProductTypeSelecting_._TradeSetAndTradeState_ = this;
            this.TypedExtension = _productTypeSelecting.TypedExtension._TradeSetAndTradeState;
        }
        /// <summary>
        /// Clears this instance's own links to its definition and its parent, then leaves the rest
        /// of the teardown to the base class.
        /// </summary>
        public override void Delete()
        {
            this.TypedExtension = null;
            this._ProductTypeSelecting_ = null;
            base.Delete();
        }
    }
}
