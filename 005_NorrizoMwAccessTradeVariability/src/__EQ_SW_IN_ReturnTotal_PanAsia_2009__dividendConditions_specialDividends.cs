/*
 * Boolean instance behind the special-dividends check box of the PanAsia return-total extension.
 * It keeps a back-link to its owner, cleared on Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_specialDividends
        : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_;
        
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_specialDividends(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ thisTypedExtension)
        : base(thisTypedExtension, thisTypedExtension.TypedExtension.dividendConditions_specialDividends)
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = thisTypedExtension;
        }

        public override void Delete()
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = null;

            base.Delete();
        }

        /// <summary>
        /// A newly initialized trade has the box ticked.
        /// </summary>
        public override void InitializeValue()
        {
            ValueBoolean = true;
        }
    }
}
