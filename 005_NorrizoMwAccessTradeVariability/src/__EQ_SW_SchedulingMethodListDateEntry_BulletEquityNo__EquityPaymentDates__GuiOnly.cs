/*
 * Keeps a display grid of equity return leg payment dates in step with two stored properties: the
 * interim payment dates table of the BulletEquityNo instance and the final payment date of the
 * ListDateEntry mode. Loading fills the grid from both. After that, every row insert, delete or
 * update in the grid is mapped back so that the latest grid date is the final date and every other
 * date sits in the interim table. Each handler first scans the grid through
 * analyzeAgainstExistingDates, then edits the interim table or the final date with that property's
 * DoNotTriggerBusinessLogic flag raised, and commits interim changes with AcceptChanges.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using System.Data;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    
    
    /// <summary>
    /// Display-only grid that merges the interim payment dates with the final payment date; the
    /// latest date in it is always kept as the final payment date.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityPaymentDates__GuiOnly : TypedPropertyInstance_DataTable {
        
        /// <summary>
        /// Owning BulletEquityNo instance; both linked properties are reached through it.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_;
        
        /// <summary>
        /// Interim dates table, which receives every grid date except the latest.
        /// </summary>
        private __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates equityInterimPaymentDates;
        
        /// <summary>
        /// Final payment date, which holds the latest grid date, or null once the grid is empty.
        /// </summary>
        private __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate equityFinalPaymentDate;
        
        /// <summary>
        /// When true, the three row handlers return at once; this class raises it only while adding
        /// rows during loading.
        /// </summary>
        internal bool DoNotTriggerBusinessLogic;
        
        /// <summary>
        /// Both links are resolved once, here, so the owner's interim dates property and its
        /// parent's final date must already exist when this instance is created.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityPaymentDates__GuiOnly(__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_) : 
                base(__eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_, __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_.TypedExtension.EquityPaymentDates__GuiOnly) {
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = __eq_sw_SchedulingMethodListDateEntry_BulletEquityNo_;
            equityInterimPaymentDates = this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_adjustableDates;
            equityFinalPaymentDate = this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_.__EQ_SW_SchedulingMethodListDateEntry_.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate;
        }
        
        /// <summary>
        /// Drops the links to the owner and to the two linked properties before the base removal.
        /// </summary>
        public override void Delete() {
            equityFinalPaymentDate = null;
            equityInterimPaymentDates = null;
            this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Interim dates first, then the final payment date if it is set. Handlers are muted so
        /// loading does not write back.
        /// </summary>
        public override void InitializeValueWhileLoading() {
            // Values are collected first, then added in one pass with the guard raised. The grid
            // is not sorted: interim Jan, Mar and final Jun show as Jan, Mar, Jun.
            System.Collections.Generic.List<System.DateTime> dateList = new System.Collections.Generic.List<System.DateTime>();
            foreach (System.Data.DataRow x in equityInterimPaymentDates.ValueDataTable.Rows) {
                System.DateTime d = ((System.DateTime)(x[0]));
                dateList.Add(d);
            }
            if (equityFinalPaymentDate.ValueDate.HasValue) {
                dateList.Add(equityFinalPaymentDate.ValueDate.Value);
            }
            DoNotTriggerBusinessLogic = true;
            foreach (System.DateTime s in dateList) {
                this.ValueDataTable.Rows.Add(new object[] {
                            s});
            }
            DoNotTriggerBusinessLogic = false;
        }
        
        /// <summary>
        /// A date that is not the latest is added to the interim list. A new latest date becomes
        /// the final payment date, and the old final date moves to the interim list.
        /// </summary>
        public override void RowInserted(System.Data.DataRow insertedDataRow) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            // The inserted row is already in the grid, so it takes part in the scan. Only strictly
            // later rows clear the flag, so a date equal to the current latest is treated as the
            // new latest.
            System.DateTime date = ((System.DateTime)(insertedDataRow[0]));
            if (!analyzeAgainstExistingDates(date).theProvidedDateIsTheBiggestDate) {
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                equityInterimPaymentDates.ValueDataTable.Rows.Add(new object[] {
                            date});
                equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                return;
            }
            // A new latest date is handled here. The old final date, if any, moves into the
            // interim table and the new date becomes final. Example: with grid Jan, Mar and final
            // Mar, inserting Jun adds Mar to the interim table and sets the final date to Jun.
            equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
            if (equityFinalPaymentDate.ValueDate.HasValue) {
                equityInterimPaymentDates.ValueDataTable.Rows.Add(new object[] {
                            equityFinalPaymentDate.ValueDate});
            }
            equityInterimPaymentDates.ValueDataTable.AcceptChanges();
            equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
            equityFinalPaymentDate.DoNotTriggerBusinessLogic = true;
            equityFinalPaymentDate.ValueDate = new Nullable<DateTime>(date);
            equityFinalPaymentDate.DoNotTriggerBusinessLogic = false;
        }
        
        /// <summary>
        /// Analysis runs on the grid without the removed row, and needs a final payment date to be
        /// set.
        /// </summary>
        public override void RowDeleted(object[] deletedCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            System.DateTime removedDate = ((System.DateTime)(deletedCellValues[0]));
            // The scan runs on the grid without the deleted row. The date passed in only affects
            // the flag, which this handler never reads; only the latest remaining row is used.
            Analysis analysis = analyzeAgainstExistingDates(equityFinalPaymentDate.ValueDate.Value);
            // No rows remain, so the final date is cleared.
            if ((analysis.theDataRowAssociatedToTheBiggestDate == null)) {
                equityFinalPaymentDate.DoNotTriggerBusinessLogic = true;
                equityFinalPaymentDate.ValueDate = null;
                equityFinalPaymentDate.DoNotTriggerBusinessLogic = false;
                return;
            }
            System.DateTime theLatesDate = ((System.DateTime)(analysis.theDataRowAssociatedToTheBiggestDate[0]));
            // If the final date is still the latest, the removed date was interim; otherwise the
            // latest remaining date is promoted to final and removed from the interim list.
            if ((equityFinalPaymentDate.ValueDate.Value == theLatesDate)) {
                // Example: with grid Jan, Mar, Jun and final Jun, deleting Mar leaves Jun as the
                // latest, so Mar is removed from the interim table.
                System.Data.DataRow dataRow = equityInterimPaymentDates.ValueDataTable.Rows.Find(removedDate);
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                equityInterimPaymentDates.ValueDataTable.Rows.Remove(dataRow);
                equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                return;
            }
            // Deleting Jun instead leaves Mar as the latest. Mar becomes the final date and is
            // removed from the interim table, which leaves only Jan there.
            equityFinalPaymentDate.DoNotTriggerBusinessLogic = true;
            equityFinalPaymentDate.ValueDate = new Nullable<DateTime>(theLatesDate);
            equityFinalPaymentDate.DoNotTriggerBusinessLogic = false;
            System.Data.DataRow dataRow2 = equityInterimPaymentDates.ValueDataTable.Rows.Find(theLatesDate);
            equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
            equityInterimPaymentDates.ValueDataTable.Rows.Remove(dataRow2);
            equityInterimPaymentDates.ValueDataTable.AcceptChanges();
            equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
        }
        
        /// <summary>
        /// Works the same way as the valuation grid: the latest date is the final payment date and
        /// all others are interim.
        /// </summary>
        public override void RowUpdated(System.Data.DataRow updatedDataRow, object[] priorCellValues) {
            if (DoNotTriggerBusinessLogic)  {
                return;
            }
            System.DateTime priorDate = ((System.DateTime)(priorCellValues[0]));
            System.DateTime newDate = ((System.DateTime)(updatedDataRow[0]));
            Analysis analysis = analyzeAgainstExistingDates(newDate);
            // When the new date is not the latest, an interim date is renamed in place. If the
            // edited row was the final date, the latest remaining date is promoted instead.
            if (!analysis.theProvidedDateIsTheBiggestDate) {
                // Rows.Find looks up the prior date by the interim table's key; a match means an
                // interim date was edited.
                System.Data.DataRow evolutiveDataRow = equityInterimPaymentDates.ValueDataTable.Rows.Find(priorDate);
                if ((evolutiveDataRow != null)) {
                    equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                    evolutiveDataRow[0] = newDate;
                    equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                    equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                    return;
                }
                // No match means the final date itself was moved back. The new date joins the
                // interim table, and the latest remaining date moves from interim to final.
                // Example: editing Jun to Feb in Jan, Mar, Jun gives interim Jan, Feb and final
                // Mar.
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                equityInterimPaymentDates.ValueDataTable.Rows.Add(new object[] {
                            newDate});
                equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                System.Data.DataRow dataRow = equityInterimPaymentDates.ValueDataTable.Rows.Find(analysis.theDataRowAssociatedToTheBiggestDate[0]);
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                equityInterimPaymentDates.ValueDataTable.Rows.Remove(dataRow);
                equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                equityFinalPaymentDate.DoNotTriggerBusinessLogic = true;
                equityFinalPaymentDate.ValueDate = new Nullable<DateTime>(((System.DateTime)(analysis.theDataRowAssociatedToTheBiggestDate[0])));
                equityFinalPaymentDate.DoNotTriggerBusinessLogic = false;
            }
            else {
                // The new date is the latest, so it becomes final. If the edited row was interim,
                // that row is removed and the prior final date takes its place in the interim
                // table; otherwise only the final date changes. Example: editing Mar to Sep in
                // Jan, Mar, Jun gives interim Jan, Jun and final Sep.
                System.Data.DataRow evolutiveDataRow2 = equityInterimPaymentDates.ValueDataTable.Rows.Find(priorDate);
                System.Nullable<System.DateTime> priorFinalPaymentDate = equityFinalPaymentDate.ValueDate;
                equityFinalPaymentDate.DoNotTriggerBusinessLogic = true;
                equityFinalPaymentDate.ValueDate = new Nullable<DateTime>(newDate);
                equityFinalPaymentDate.DoNotTriggerBusinessLogic = false;
                if ((evolutiveDataRow2 != null)) {
                    System.Data.DataRow dataRow2 = equityInterimPaymentDates.ValueDataTable.Rows.Find(priorDate);
                    equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                    equityInterimPaymentDates.ValueDataTable.Rows.Remove(dataRow2);
                    equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                    equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                    equityInterimPaymentDates.DoNotTriggerBusinessLogic = true;
                    equityInterimPaymentDates.ValueDataTable.Rows.Add(new object[] {
                                priorFinalPaymentDate});
                    equityInterimPaymentDates.ValueDataTable.AcceptChanges();
                    equityInterimPaymentDates.DoNotTriggerBusinessLogic = false;
                }
            }
        }
        
        /// <summary>
        /// Scans the grid for the latest row and reports whether no row is later than the given
        /// date. An empty grid leaves the row null and the flag true.
        /// </summary>
        private Analysis analyzeAgainstExistingDates(System.DateTime date) {
            // One pass over the grid. The flag drops as soon as any row is strictly later than the
            // given date, and the latest row is tracked separately; among equal latest dates, the
            // first row seen is kept.
            Analysis analysis = new Analysis();
            Nullable<System.DateTime> evolutiveDate;
            evolutiveDate = default(Nullable<System.DateTime>);
            foreach (System.Data.DataRow r in ValueDataTable.Rows) {
                System.DateTime d = ((System.DateTime)(r[0]));
                if ((date < d)) {
                    analysis.theProvidedDateIsTheBiggestDate = false;
                }
                if ((analysis.theDataRowAssociatedToTheBiggestDate == null)) {
                    analysis.theDataRowAssociatedToTheBiggestDate = r;
                    evolutiveDate = new Nullable<System.DateTime>(d);
                }
                else if ((d > evolutiveDate.Value)) {
                    analysis.theDataRowAssociatedToTheBiggestDate = r;
                    evolutiveDate = new Nullable<System.DateTime>(d);
                }
            }
            return analysis;
        }

        /// <summary>
        /// Result of one scan. Its defaults mean no later row was found and no rows were seen.
        /// </summary>
        private class Analysis {
            
            internal System.Data.DataRow theDataRowAssociatedToTheBiggestDate;
            
            internal bool theProvidedDateIsTheBiggestDate = true;
        }
    }
}
