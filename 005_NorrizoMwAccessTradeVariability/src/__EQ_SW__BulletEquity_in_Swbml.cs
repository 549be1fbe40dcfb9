
/*
 * Derives a boolean from two sibling properties: it is true only when the bullet-equity choice is
 * Yes and the scheduling method is not ListDateEntry. The constructor subscribes to both
 * properties' ValueChangedEvent, so they must already exist on the trade, and Delete unsubscribes.
 * Updates from those events are skipped while the trade is loading or unloading, and
 * InitializeValue sets the starting value directly.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__BulletEquity_in_Swbml : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_ __EQ_SW_;

        private __EQ_SW__BulletEquity bulletEquity;
        private __EQ_SW__SchedulingMethod schedulingMethod;

        public __EQ_SW__BulletEquity_in_Swbml(__EQ_SW_ __eq_sw_)
            :
            base(__eq_sw_, __eq_sw_.TypedExtension.BulletEquity_in_Swbml)
        {
            this.__EQ_SW_ = __eq_sw_;
            this.bulletEquity = this.__EQ_SW_.BulletEquity;
            this.schedulingMethod = this.__EQ_SW_.SchedulingMethod;
            this.bulletEquity.ValueChangedEvent += new EventDelegate(this.BulletEquity_ValueChangedEvent);
            this.schedulingMethod.ValueChangedEvent += new EventDelegate(SchedulingMethod_ValueChangedEvent);
        }

        public override void Delete()
        {
            this.schedulingMethod.ValueChangedEvent -= new EventDelegate(SchedulingMethod_ValueChangedEvent);
            this.bulletEquity.ValueChangedEvent -= new EventDelegate(this.BulletEquity_ValueChangedEvent);
            this.schedulingMethod = null;
            this.bulletEquity = null;
            this.__EQ_SW_ = null;
            base.Delete();
        }


        private void SchedulingMethod_ValueChangedEvent()
        {
            if (!this.DocumentTypeInstance.IsTheTradeLoadingOrUnloading)
                this.ValueBoolean = this.getValue();
        }

        private void BulletEquity_ValueChangedEvent()
        {
            if (!this.DocumentTypeInstance.IsTheTradeLoadingOrUnloading)
                this.ValueBoolean = this.getValue();
        }

        /// <summary>
        /// Example: ListDateEntry with Yes gives false, ParameterDriven with Yes gives true, and
        /// any method with No or null gives false.
        /// </summary>
        private bool getValue()
        {
            if (this.schedulingMethod.Value == "ListDateEntry")
                return false;
            if (this.bulletEquity.Value == "Yes")
                return true;
            else
                return false;
        }

        public override void InitializeValue()
        {
            this.ValueBoolean =  this.getValue();
        }
    }
}
