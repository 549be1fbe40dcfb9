/*
 * Keeps one editable grid of equity valuation dates in step with two underlying values: the
 * interim valuation date table and the single termination date. The grid holds every interim date
 * plus the termination date, and the largest date in the grid is always treated as the termination
 * date. While XML is loading, two loader methods collect both sources into a buffer and push it
 * into the grid only after both have run. After loading, row insert, delete and update handlers
 * redistribute each edit between the interim table and the termination date. Each handler raises
 * the other side's suppression flag while writing, so those writes do not call back into this
 * class.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using System.Data;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    
    
    public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityValuationDates__GuiOnly : TypedPropertyInstance_DataTable {
        
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;
        
        /// <summary>
        /// Interim dates table; holds every grid date except the termination date.
        /// </summary>
        private __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates equityInterimValuationDates;
        
        /// <summary>
        /// Termination date; always meant to equal the largest date in the grid.
        /// </summary>
        private __EQ_SW__returnLeg_terminationDate_adjustableDate_UnadjustedDate equityTerminationDate;
        
        /// <summary>
        /// Set once the interim dates have been copied into the load buffer; loading into the grid
        /// waits for this and the termination flag.
        /// </summary>
        internal bool initializeValueWhileLoading__equityInterimValuationDates_done;
        
        internal bool initializeValueWhileLoading__equityTerminationDate_done;
        
        /// <summary>
        /// Raised while this class fills its own table, so RowInserted, RowDeleted and RowUpdated
        /// return at once instead of writing the rows back out to the sources.
        /// </summary>
        internal bool DoNotTriggerBusinessLogic;
        
        /// <summary>
        /// Buffer that gathers dates from both sources during loading before they are written to
        /// the grid in a single pass.
        /// </summary>
        internal List<DateTime> initializeValueWhileLoading__equityValuationDates = new List<DateTime>();
        
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityValuationDates__GuiOnly(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_) : 
                base(__eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_, __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_.TypedExtension.EquityValuationDates__GuiOnly) {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_;
            // Both targets are resolved once here through the parent chain and held until Delete
            // clears them.
            equityInterimValuationDates = this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_adjustableDates;
            equityTerminationDate = this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate;
        }
        
        public override void Delete() {
            // References are dropped before base.Delete so this instance no longer points at the
            // parent's values.
            equityTerminationDate = null;
            equityInterimValuationDates = null;
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Copies every interim date into the buffer, then tries to fill the grid; the fill only
        /// happens if the termination date loader has already run.
        /// </summary>
        internal void initializeValueWhileLoading__equityInterimValuationDates_AddToList() {
            foreach (System.Data.DataRow x in equityInterimValuationDates.ValueDataTable.Rows) {
                System.DateTime d = ((System.DateTime)(x[0]));
                this.initializeValueWhileLoading__equityValuationDates.Add(d);
            }
            initializeValueWhileLoading__equityInterimValuationDates_done = true;
            initializeValueWhileLoading__loadListIntoGrid();
        }
        
        /// <summary>
        /// Appends the termination date, if it has one, after the interim dates. It then tries the
        /// fill, which happens only if the interim loader has already run, so the two loaders may
        /// run in either order.
        /// </summary>
        internal void initializeValueWhileLoading__equityTerminationDate_AddToList() {
            if (equityTerminationDate.ValueDate.HasValue) {
                this.initializeValueWhileLoading__equityValuationDates.Add(equityTerminationDate.ValueDate.Value);
            }
            initializeValueWhileLoading__equityTerminationDate_done = true;
            initializeValueWhileLoading__loadListIntoGrid();
        }
        
        internal void initializeValueWhileLoading__loadListIntoGrid() {
            // Both sources must be buffered before anything reaches the grid; the first loader to
            // finish returns here without effect.
            if (!initializeValueWhileLoading__equityInterimValuationDates_done) {
                return;
            }
            if (!initializeValueWhileLoading__equityTerminationDate_done) {
                return;
            }
            // Suppresses RowInserted so that adding loaded dates does not redistribute them to the
            // sources they came from.
            DoNotTriggerBusinessLogic = true;
            foreach (System.DateTime s in this.initializeValueWhileLoading__equityValuationDates) {
                this.ValueDataTable.Rows.Add(new object[] {
                            s});
            }
            DoNotTriggerBusinessLogic = false;
        }
        
        public override void RowInserted(System.Data.DataRow insertedDataRow) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            System.DateTime newDate = ((System.DateTime)(insertedDataRow[0]));
            // The inserted row is already in the table, so the analysis compares the new date
            // against itself and the existing dates.
            Analysis proposedDateAnalysis = analyzeAgainstExistingDates(newDate);
            // A date below some existing date becomes an interim date. For example, with grid
            // {Jan, Jun} and termination Jun, inserting Mar adds Mar to the interim table only.
            if (!proposedDateAnalysis.theProvidedDateIsTheBiggestDate) {
                equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                equityInterimValuationDates.ValueDataTable.Rows.Add(new object[] {
                            newDate});
                equityInterimValuationDates.ValueDataTable.AcceptChanges();
                equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                return;
            }
            // The new date is the largest, so the current termination date is moved down into the
            // interim table. With {Jan, Jun} and termination Jun, inserting Sep moves Jun to the
            // interim table and makes Sep the termination date.
            if (equityTerminationDate.ValueDate.HasValue) {
                equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                equityInterimValuationDates.ValueDataTable.Rows.Add(new object[] {
                            equityTerminationDate.ValueDate});
                equityInterimValuationDates.ValueDataTable.AcceptChanges();
                equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
            }
            // The termination date's own suppression flag keeps this assignment from being
            // processed again as a user edit.
            equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = true;
            equityTerminationDate.ValueDate = new Nullable<DateTime>(newDate);
            equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = false;
        }
        
        public override void RowDeleted(object[] deletedCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            // Runs after the row has left the grid, so the analysis below sees only the remaining
            // dates; the date argument is not used for the result read here.
            System.DateTime removedDate = ((System.DateTime)(deletedCellValues[0]));
            Analysis analysis = analyzeAgainstExistingDates(equityTerminationDate.ValueDate.Value);
            // No rows remain, so there is no largest date and the termination date is cleared.
            if ((analysis.theDataRowAssociatedToTheBiggestDate == null)) {
                equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = true;
                equityTerminationDate.ValueDate = null;
                equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = false;
                return;
            }
            System.DateTime theLatesDate = ((System.DateTime)(analysis.theDataRowAssociatedToTheBiggestDate[0]));
            // If the largest remaining date is still the termination date, the removed date was an
            // interim one. With {Jan, Mar, Jun} and termination Jun, deleting Mar removes Mar from
            // the interim table.
            if ((equityTerminationDate.ValueDate.Value == theLatesDate)) {
                System.Data.DataRow dataRow = equityInterimValuationDates.ValueDataTable.Rows.Find(removedDate);
                equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                equityInterimValuationDates.ValueDataTable.Rows.Remove(dataRow);
                equityInterimValuationDates.ValueDataTable.AcceptChanges();
                equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                return;
            }
            // Otherwise the removed date was the termination date. The largest remaining date is
            // promoted to termination and taken out of the interim table. Deleting Jun from {Jan,
            // Mar, Jun} makes Mar the termination date and leaves the interim table as {Jan}.
            equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = true;
            equityTerminationDate.ValueDate = new Nullable<DateTime>(theLatesDate);
            equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = false;
            System.Data.DataRow dataRow2 = equityInterimValuationDates.ValueDataTable.Rows.Find(theLatesDate);
            equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
            equityInterimValuationDates.ValueDataTable.Rows.Remove(dataRow2);
            equityInterimValuationDates.ValueDataTable.AcceptChanges();
            equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
        }
        
        public override void RowUpdated(System.Data.DataRow updatedDataRow, object[] priorCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            System.DateTime priorDate = ((System.DateTime)(priorCellValues[0]));
            System.DateTime newDate = ((System.DateTime)(updatedDataRow[0]));
            Analysis analysis = analyzeAgainstExistingDates(newDate);
            // The edited date is no longer the largest, so it belongs in the interim table.
            if (!analysis.theProvidedDateIsTheBiggestDate) {
                // If the prior date was an interim date, it is renamed in place and the
                // termination date is unchanged.
                System.Data.DataRow r = equityInterimValuationDates.ValueDataTable.Rows.Find(priorDate);
                if ((r != null)) {
                    equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                    r[0] = newDate;
                    equityInterimValuationDates.ValueDataTable.AcceptChanges();
                    equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                    return;
                }
                // The prior date was the termination date and has been moved below another date.
                // Example: {Jan, Mar, Jun} with termination Jun, edit Jun to Feb. Feb is added to
                // the interim table, Mar, now the largest, is removed from it, and Mar becomes the
                // termination date.
                equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                equityInterimValuationDates.ValueDataTable.Rows.Add(new object[] {
                            newDate});
                equityInterimValuationDates.ValueDataTable.AcceptChanges();
                equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                System.Data.DataRow r2 = equityInterimValuationDates.ValueDataTable.Rows.Find(analysis.theDataRowAssociatedToTheBiggestDate[0]);
                equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                equityInterimValuationDates.ValueDataTable.Rows.Remove(r2);
                equityInterimValuationDates.ValueDataTable.AcceptChanges();
                equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = true;
                equityTerminationDate.ValueDate = new Nullable<DateTime>(((System.DateTime)(analysis.theDataRowAssociatedToTheBiggestDate[0])));
                equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = false;
            }
            else {
                // The edited date is now the largest, so it becomes the termination date. If it
                // used to be an interim date, that interim entry is swapped for the old
                // termination date. Example: {Jan, Mar, Jun} with termination Jun, edit Jan to Sep
                // gives termination Sep and interim {Mar, Jun}.
                System.Data.DataRow r3 = equityInterimValuationDates.ValueDataTable.Rows.Find(priorDate);
                System.Nullable<System.DateTime> priorTerminationDate = equityTerminationDate.ValueDate;
                equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = true;
                equityTerminationDate.ValueDate = new Nullable<DateTime>(newDate);
                equityTerminationDate.doNotTriggerAnyBusinessLogicWhileModifyingDates = false;
                if ((r3 != null)) {
                    System.Data.DataRow r5 = equityInterimValuationDates.ValueDataTable.Rows.Find(priorDate);
                    equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                    equityInterimValuationDates.ValueDataTable.Rows.Remove(r5);
                    equityInterimValuationDates.ValueDataTable.AcceptChanges();
                    equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                    equityInterimValuationDates.DoNotTriggerBusinessLogic = true;
                    equityInterimValuationDates.ValueDataTable.Rows.Add(new object[] {
                                priorTerminationDate});
                    equityInterimValuationDates.ValueDataTable.AcceptChanges();
                    equityInterimValuationDates.DoNotTriggerBusinessLogic = false;
                }
            }
        }
        
        /// <summary>
        /// Makes one pass over the grid rows. It records whether the date equals some row, whether
        /// no row is strictly later than it, and which row holds the latest date. On ties, the
        /// first such row is kept. On an empty grid, the date counts as the largest and no row is
        /// recorded.
        /// </summary>
        private Analysis analyzeAgainstExistingDates(System.DateTime date) {
            Analysis analysis = new Analysis();
            Nullable<System.DateTime> rowDate;
            rowDate = default(Nullable<System.DateTime>);
            foreach (System.Data.DataRow r in ValueDataTable.Rows) {
                System.DateTime d = ((System.DateTime)(r[0]));
                if ((d == date)) {
                    analysis.theProvidedDateMatchsAnExistingDate = true;
                }
                // Equal dates do not clear the flag, so a date tied with the maximum still counts
                // as the largest.
                if ((date < d)) {
                    analysis.theProvidedDateIsTheBiggestDate = false;
                }
                if ((analysis.theDataRowAssociatedToTheBiggestDate == null)) {
                    analysis.theDataRowAssociatedToTheBiggestDate = r;
                    rowDate = new Nullable<System.DateTime>(d);
                }
                else if ((d > rowDate.Value)) {
                    analysis.theDataRowAssociatedToTheBiggestDate = r;
                    rowDate = new Nullable<System.DateTime>(d);
                }
            }
            return analysis;
        }

        /// <summary>
        /// Result of analyzeAgainstExistingDates. The largest-date flag starts true and is only
        /// cleared when a strictly later row is found.
        /// </summary>
        private class Analysis {
            
            internal bool theProvidedDateMatchsAnExistingDate;
            
            internal System.Data.DataRow theDataRowAssociatedToTheBiggestDate;
            
            internal bool theProvidedDateIsTheBiggestDate = true;
        }
    }
}
