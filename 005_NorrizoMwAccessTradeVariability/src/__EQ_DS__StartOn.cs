/*
 * Keeps the StartOn date of an __EQ_DS_ instance equal to the StartDate in the first row of a
 * dividend-period table, or null when the table is empty; callers pass the table after changing
 * its rows.
 */
using System.Data;


namespace Norrizo.MwAccess.TradeVariability
{

    public class __EQ_DS__StartOn: TypedPropertyInstance_Date
    {
        public __EQ_DS_ __EQ_DS_;

        public __EQ_DS__StartOn( __EQ_DS_ __eq_ds_)
            : base( __eq_ds_, __eq_ds_.TypedExtension.StartOn)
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
            	ValueDate = (System.DateTime)dataTable.Rows[0]["StartDate"];
        }
    }
}
