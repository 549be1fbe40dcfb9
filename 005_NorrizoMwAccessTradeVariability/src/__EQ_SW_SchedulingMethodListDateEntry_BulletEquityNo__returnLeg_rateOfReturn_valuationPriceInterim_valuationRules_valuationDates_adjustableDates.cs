/*
 * Mirrors edits made to the interim valuation date table into the combined valuation dates grid,
 * and starts that grid's load when this table is read from XML. Inserts copy the date across and
 * updates rename the matching grid row. Deletes remove the grid row unless it matches the
 * termination date, which has a value. Each grid write raises the grid's suppression flag so its
 * handlers, which would otherwise redistribute the change, stay idle.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    
    
    public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates : TypedPropertyInstance_DataTable {
        
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;
        
        /// <summary>
        /// Raised by the grid class while it adds, removes or renames interim rows, so these
        /// handlers do not send the change back to the grid.
        /// </summary>
        public bool DoNotTriggerBusinessLogic;
        
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_) : 
                base(__eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_, __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates) {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_;
        }
        
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Reports that interim dates have been loaded. The grid buffers them and fills itself only
        /// once the termination date has also been loaded.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml() {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.EquityValuationDates__GuiOnly.initializeValueWhileLoading__equityInterimValuationDates_AddToList();
        }
        
        private __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityValuationDates__GuiOnly equityValuationDates {
            get {
                return this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.EquityValuationDates__GuiOnly;
            }
        }
        
        /// <summary>
        /// The swap's termination date serves as the final valuation date; the grid keeps it as its
        /// largest entry.
        /// </summary>
        private __EQ_SW__returnLeg_terminationDate_adjustableDate_UnadjustedDate equityFinalValuationDate {
            get {
                return this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate;
            }
        }
        
        public override void RowInserted(System.Data.DataRow insertedDataRow) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            equityValuationDates.DoNotTriggerBusinessLogic = true;
            equityValuationDates.ValueDataTable.Rows.Add(new object[] {
                        insertedDataRow[0]});
            equityValuationDates.ValueDataTable.AcceptChanges();
            equityValuationDates.DoNotTriggerBusinessLogic = false;
        }
        
        public override void RowDeleted(object[] deletedCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            // The grid row is looked up by the deleted date through the table's primary key.
            System.Data.DataRow dataRow = equityValuationDates.ValueDataTable.Rows.Find(deletedCellValues[0]);
            System.DateTime date = ((System.DateTime)(dataRow[0]));
            Nullable<System.DateTime> finalValuationDate = equityFinalValuationDate.ValueDate;
            // A date equal to the termination date, which has a value, stays in the grid because
            // it is still held as the termination date. All other dates are removed.
            if (!((date == finalValuationDate.GetValueOrDefault()) 
                        && finalValuationDate.HasValue)) {
                equityValuationDates.DoNotTriggerBusinessLogic = true;
                equityValuationDates.ValueDataTable.Rows.Remove(dataRow);
                equityValuationDates.ValueDataTable.AcceptChanges();
                equityValuationDates.DoNotTriggerBusinessLogic = false;
            }
        }
        
        public override void RowUpdated(System.Data.DataRow updatedDataRow, object[] priorCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            // Only real date changes are mirrored.
            if (((System.DateTime)(updatedDataRow[0])) == ((System.DateTime)(priorCellValues[0]))) {
                return;
            }
            // If the grid has no row with the prior date, the update is ignored.
            System.Data.DataRow r = equityValuationDates.ValueDataTable.Rows.Find(priorCellValues[0]);
            if ((r == null)) {
                return;
            }
            equityValuationDates.DoNotTriggerBusinessLogic = true;
            r[0] = updatedDataRow[0];
            equityValuationDates.ValueDataTable.AcceptChanges();
            equityValuationDates.DoNotTriggerBusinessLogic = false;
        }
    }
}
