/*
 * Month selector of the listed expiry entry, whose item list depends on the chosen year. With no
 * year the list is empty. A month chosen in the GUI triggers SetExpiryDate on the owning instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_ListedExpiryDateEntry__ExpiryMonth
        : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_VS_ListedExpiryDateEntry_ __EQ_VS_ListedExpiryDateEntry_;

        public __EQ_VS_ListedExpiryDateEntry__ExpiryMonth(__EQ_VS_ListedExpiryDateEntry_ __EQ_VS_listedExpiryDateEntry_)
        : base(__EQ_VS_listedExpiryDateEntry_, __EQ_VS_listedExpiryDateEntry_.TypedExtension.ExpiryMonth)
        {
            this.__EQ_VS_ListedExpiryDateEntry_ = __EQ_VS_listedExpiryDateEntry_;
        }

        public override void Delete()
        {
            this.__EQ_VS_ListedExpiryDateEntry_ = null;

            base.Delete();
        }

        public override void InitializeItemList()
        {
            var year = __EQ_VS_ListedExpiryDateEntry_.ExpiryYear.Value;

            if (year == null)
            {
                SetItemList(new string[] { });
                return;
            }

            var today = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate.Value;
            // Example: a trade date in month 9 with the same year selected gives "09" to "12". Any
            // other year gives "01" to "12".
            int first = (today.Year.ToString() == year) ? today.Month : 1;

            List<string> items = new List<string>();
            {
                for (int m = first; m <= 12; m++)
                    items.Add(m.ToString("00"));

                SetItemList(items.ToArray());
            }
        }

        /// <summary>
        /// Clearing the month leaves the valuation date unchanged.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            if (Value == null)
                return;

            this.__EQ_VS_ListedExpiryDateEntry_.SetExpiryDate();
        }
    }
}
