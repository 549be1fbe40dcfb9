/*
 * Year selector of the listed expiry entry. Its item list is the trade date's year plus the 49
 * following years. Any change of year rebuilds the month list. A year picked in the GUI also
 * triggers SetExpiryDate when one is set.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_ListedExpiryDateEntry__ExpiryYear
        : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_VS_ListedExpiryDateEntry_ __EQ_VS_ListedExpiryDateEntry_;

        public __EQ_VS_ListedExpiryDateEntry__ExpiryYear(__EQ_VS_ListedExpiryDateEntry_ __EQ_VS_listedExpiryDateEntry_)
        : base(__EQ_VS_listedExpiryDateEntry_, __EQ_VS_listedExpiryDateEntry_.TypedExtension.ExpiryYear)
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
            var year0 = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate.Value.Year;

            List<string> itemList = new List<string>();
            // Example: a trade-date year of Y gives the 50 items Y through Y+49.
            for (int i = 0; i < 50; i++)
            {
                int year = year0 + i;
                itemList.Add(year.ToString());
            }
            SetItemList(itemList.ToArray());
        }

        /// <summary>
        /// Rebuilds the month list so that it matches the loaded year, including the start month
        /// when that year is the trade date's year.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            __EQ_VS_ListedExpiryDateEntry_.ExpiryMonth.InitializeItemList();
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Runs before the null check, so clearing the year still empties the month list.
            ValueChanged_WhileLoadingFromXml();

            if (Value == null)
                return;

            __EQ_VS_ListedExpiryDateEntry_.SetExpiryDate();
        }
    }
}
