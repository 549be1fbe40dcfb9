/*
 * When the open-units integer is loaded from XML, copies it into the matching GUI-only count:
 * NumberOfShares_GuiOnly on _SH_ when TrueForShare__OR__FalseForIndex returns true, and
 * NumberOfBaskets_GuiOnly on _IN_ otherwise.
 */
using System.Windows.Forms;




namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_DS__OpenUnits_XmlOnly_ReadOnly : TypedPropertyInstance_Integer
    {
        public __EQ_DS_ __EQ_DS_;

        public __EQ_DS__OpenUnits_XmlOnly_ReadOnly(__EQ_DS_ __eq_ds_)
            : base(__eq_ds_, __eq_ds_.TypedExtension.OpenUnits_XmlOnly_ReadOnly)
        {
            __EQ_DS_ = __eq_ds_;
        }


        public override void Delete()
        {
            __EQ_DS_ = null;
            base.Delete();
        }

        public override void ValueChanged_WhileLoadingFromXml()
        {
            if (__EQ_DS_.TrueForShare__OR__FalseForIndex())
                __EQ_DS_._SH_.NumberOfShares_GuiOnly.ValueInteger = ValueInteger;
            else
                __EQ_DS_._IN_.NumberOfBaskets_GuiOnly.ValueInteger = ValueInteger;
        }
    }
}
