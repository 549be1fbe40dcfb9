/*
 * Holds the fixed payments table of __EQ_EU_DS_ and writes the settlement currency chosen on the
 * parent __EQ_DS_ into each row.
 */
using System.Data;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_EU_DS__FixedPayments: TypedPropertyInstance_DataTable
	{
		public __EQ_EU_DS_ __EQ_EU_DS_;

		public __EQ_EU_DS__FixedPayments(__EQ_EU_DS_ __eq_eu_ds_) : base(__eq_eu_ds_, __eq_eu_ds_.TypedExtension.FixedPayments)
		{
			this.__EQ_EU_DS_ = __eq_eu_ds_;
		}
			
		public override void Delete()
		{
			__EQ_EU_DS_ = null;
			base.Delete();
		}

		
		public void UpdatePaymentCurrency()
		{
			// Writes to the Currency column of each row. An empty table is left unchanged, and a
			// missing Currency column makes DataRow throw.
			foreach (DataRow row in ValueDataTable.Rows)
			{
				row["Currency"] = __EQ_EU_DS_.__EQ_DS_.SettlementCurrency.Value;
			}
		}

	}
}
