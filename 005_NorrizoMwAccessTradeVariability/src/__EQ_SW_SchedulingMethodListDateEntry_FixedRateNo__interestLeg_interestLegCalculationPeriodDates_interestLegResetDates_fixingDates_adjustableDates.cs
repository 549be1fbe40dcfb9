/*
 * Per-trade instance of the monetary fixing dates grid under the No alternative. Its constructor
 * passes the owning No_ instance, together with that owner's grid definition, to the DataTable
 * base and keeps the owner in a field. Delete drops that reference before the base cleanup. Row
 * loading, saving and editing are left to TypedPropertyInstance_DataTable.
 */
namespace Norrizo.MwAccess.TradeVariability {
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using DevExpress.XtraLayout;


public class __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates : TypedPropertyInstance_DataTable
{  // __EQ_SW_SchedulingMethodListDateEntry_Script.generator_CreateExtensionInstanceDotCsFileContent
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_;
// _V_ Generated ........ constructor  &  Delete()
	public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo__interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates(__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ __eq_sw_SchedulingMethodListDateEntry_FixedRateNo_)
		: base(__eq_sw_SchedulingMethodListDateEntry_FixedRateNo_, __eq_sw_SchedulingMethodListDateEntry_FixedRateNo_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_adjustableDates)
	{
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = __eq_sw_SchedulingMethodListDateEntry_FixedRateNo_; 
	}

	public override void Delete()
	{
		// The owner's Delete calls this method first and then clears its own field that points to
		// this grid.
		__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_ = null;  // may have been updated to another CopiedProperty
		base.Delete();
	}
}
}
