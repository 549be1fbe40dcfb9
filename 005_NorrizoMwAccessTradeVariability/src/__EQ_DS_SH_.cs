/*
 * Runtime instance of the __EQ_DS_SH extension. It links an __EQ_DS_ and an __EQ_SH_ in both
 * directions and owns the number-of-shares property and the underlyer and open-units contributor
 * objects, which it exposes through the two contributor interfaces.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Windows.Forms;

    public class __EQ_DS_SH_ : TypedExtensionInstance, IContributor__of__Underlyer_, IContributor__of__EQ_DS_OpenUnits_
    {
        public __EQ_DS_ __EQ_DS_ { get; set; }
        public __EQ_SH_ __EQ_SH;
        public __EQ_DS_SH TypedExtension;
        public  _Underlyer_ _Underlyer_ { get => _underlyer_; set => _underlyer_ = value; }

        public __EQ_DS_OpenUnits_ _OpenUnits_ { get; set; }

        public __EQ_DS_SH__NumberOfShares_GuiOnly NumberOfShares_GuiOnly;
        _Underlyer_ _underlyer_;
        public __EQ_DS_SH_EU_ _EU_;
        public __EQ_DS_SH_JP_ _JP_;

        public __EQ_DS_SH_(__EQ_DS_ __eq_op, __EQ_SH_ __eq_sh) : base(__eq_op, __eq_op.RuleSet.__EQ_DS_SH)
        {
            __EQ_DS_ = __eq_op;
            __EQ_DS_._SH_ = this;
            __EQ_SH = __eq_sh;
            __EQ_SH._DS = this;
            TypedExtension = RuleSet.__EQ_DS_SH;
            NumberOfShares_GuiOnly = new __EQ_DS_SH__NumberOfShares_GuiOnly(this);
            _Underlyer_ = new _Underlyer_(this);
            // The open-units object is built on the __EQ_DS_ parent, not on this instance.
            _OpenUnits_ = new __EQ_DS_OpenUnits_(__EQ_DS_);
        }

        /// <summary>
        /// Tears down in reverse order of construction: owned members first, then both
        /// back-references, and base.Delete only once every link held by this instance is cleared.
        /// </summary>
        public override void Delete()
        {
            _OpenUnits_.Delete();
            _OpenUnits_ = null;
            _Underlyer_.Delete();
            _Underlyer_ = null;
            NumberOfShares_GuiOnly.Delete();
            NumberOfShares_GuiOnly = null;
            TypedExtension = null;
            __EQ_SH._DS = null;
            __EQ_SH = null;
            __EQ_DS_._SH_ = null;
            __EQ_DS_ = null;
            base.Delete();
        }
    }

}
