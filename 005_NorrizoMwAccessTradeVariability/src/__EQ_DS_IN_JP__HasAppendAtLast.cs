/*
 * A boolean property whose typed variables are the append-at-last instance. SetTypedVariables
 * constructs an __EQ_DS_IN_JP_AppendAtLast_ on the parent, and ResetTypedVariables deletes the one
 * held in the parent's _AppendAtLast_ field, ignoring the selected extension code.
 */
namespace Norrizo.MwAccess.TradeVariability
{
      
    public class __EQ_DS_IN_JP__HasAppendAtLast : TypedPropertyInstance_Boolean
    {
        public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;
        
        public __EQ_DS_IN_JP__HasAppendAtLast(__EQ_DS_IN_JP_ __eq_ds_in_jp_) : base(__eq_ds_in_jp_, __eq_ds_in_jp_.TypedExtension.HasAppendAtLast)
        {
            __EQ_DS_IN_JP_=__eq_ds_in_jp_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_=null;
            base.Delete();
        }
        
        public override void SetTypedVariables()
        {
            new __EQ_DS_IN_JP_AppendAtLast_(__EQ_DS_IN_JP_);
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_DS_IN_JP_._AppendAtLast_.Delete();
        }
    }
}
