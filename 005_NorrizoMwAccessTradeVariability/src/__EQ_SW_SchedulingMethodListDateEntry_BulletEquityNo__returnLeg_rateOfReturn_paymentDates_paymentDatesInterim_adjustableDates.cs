/*
 * Mirrors edits made to the interim payment date table into the payment dates grid. Inserts copy
 * the date across, updates rename the matching grid row, and deletes remove it. When a deleted
 * date matches the final payment date, which has a value, it is left in the grid. Writes to the
 * grid are wrapped in that grid's suppression flag, so the grid's own handlers do not echo them
 * back here.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using System.Data;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    
    
    public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates : TypedPropertyInstance_DataTable {
        
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;
        
        /// <summary>
        /// Raised by the grid class while it writes into this table, so the handlers below return
        /// at once.
        /// </summary>
        public bool DoNotTriggerBusinessLogic;
        
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_) : 
                base(__eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_, __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates) {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_;
        }
        
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Resolved through the parent on every access rather than cached, so nothing needs
        /// clearing in Delete.
        /// </summary>
        private __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityPaymentDates__GuiOnly equityPaymentDates {
            get {
                return this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.EquityPaymentDates__GuiOnly;
            }
        }
        
        private __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate equityFinalPaymentDate {
            get {
                return this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate;
            }
        }
        
        public override void RowInserted(System.Data.DataRow insertedDataRow) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            equityPaymentDates.DoNotTriggerBusinessLogic = true;
            equityPaymentDates.ValueDataTable.Rows.Add(new object[] {
                        insertedDataRow[0]});
            equityPaymentDates.ValueDataTable.AcceptChanges();
            equityPaymentDates.DoNotTriggerBusinessLogic = false;
        }
        
        public override void RowDeleted(object[] deletedCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            // The grid row is located by the deleted date through the table's primary key. If no
            // grid row has that date, nothing happens.
            System.Data.DataRow dataRow = equityPaymentDates.ValueDataTable.Rows.Find(deletedCellValues[0]);
            if ((dataRow != null)) {
                System.DateTime date = ((System.DateTime)(dataRow[0]));
                Nullable<System.DateTime> finalPaymentDate = equityFinalPaymentDate.ValueDate;
                // The row is removed unless it equals the final payment date, which stays in the
                // grid because it is still held as the final date. When the final date is null,
                // GetValueOrDefault is paired with HasValue, so no date is treated as a match.
                if (!((date == finalPaymentDate.GetValueOrDefault()) 
                            && finalPaymentDate.HasValue)) {
                    equityPaymentDates.DoNotTriggerBusinessLogic = true;
                    equityPaymentDates.ValueDataTable.Rows.Remove(dataRow);
                    equityPaymentDates.ValueDataTable.AcceptChanges();
                    equityPaymentDates.DoNotTriggerBusinessLogic = false;
                }
            }
        }
        
        public override void RowUpdated(System.Data.DataRow updatedDataRow, object[] priorCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            // An edit that leaves the date unchanged needs no mirroring.
            if (((System.DateTime)(updatedDataRow[0])) == ((System.DateTime)(priorCellValues[0]))) {
                return;
            }
            // If the prior date is not in the grid, the update is dropped.
            System.Data.DataRow r = equityPaymentDates.ValueDataTable.Rows.Find(priorCellValues[0]);
            if ((r == null)) {
                return;
            }
            equityPaymentDates.DoNotTriggerBusinessLogic = true;
            r[0] = updatedDataRow[0];
            equityPaymentDates.ValueDataTable.AcceptChanges();
            equityPaymentDates.DoNotTriggerBusinessLogic = false;
        }
    }
}
