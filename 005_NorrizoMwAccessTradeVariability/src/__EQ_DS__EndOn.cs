/*
 * Keeps the EndOn date of an __EQ_DS_ instance equal to the EndDate in the last row of a
 * dividend-period table, or null when the table is empty; callers pass the table after changing
 * its rows.
 */
using System.Data;


namespace Norrizo.MwAccess.TradeVariability
{

    public class __EQ_DS__EndOn: TypedPropertyInstance_Date
    {
        public __EQ_DS_ __EQ_DS_;

        public __EQ_DS__EndOn( __EQ_DS_ __eq_ds_)
            : base( __eq_ds_, __eq_ds_.TypedExtension.EndOn)
        {
            __EQ_DS_ = __eq_ds_;
        }

        public override void Delete()
        {
            __EQ_DS_ = null;
            base.Delete();
        }
        public void Compute( DataTable dataTable)
        {
            if (dataTable.Rows.Count == 0)
                ValueDate = null;
            else
            	ValueDate = (System.DateTime)dataTable.Rows[dataTable.Rows.Count - 1]["EndDate"];
        }
    }
}
