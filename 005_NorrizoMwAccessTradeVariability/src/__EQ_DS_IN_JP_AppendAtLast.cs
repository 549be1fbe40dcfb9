/*
 * Defines an optional add-on of two dividend checkboxes and the per-document objects that hold
 * their values. The rule-set class builds each checkbox once. It maps each one to an element
 * appended as the last child of the Swbml dividend leg node and places it in the layout below the
 * control before it. The instance class is built for one document and creates a boolean value
 * holder per checkbox, and each holder starts as true. Every object links itself into its parent
 * on construction and clears those links again in Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_DS_IN_JP_AppendAtLast : BaseSupplementExtensionOptional
    {
        public __EQ_DS_IN_JP __EQ_DS_IN_JP;
        public Property_CheckBox SpecialDividends;
        public Property_CheckBox MaterialDividend;


        /// <summary>
        /// The base call receives the parent extension and its HasAppendAtLast member, and the
        /// constructor then stores itself on that parent so the parent can reach this add-on.
        /// </summary>
        public __EQ_DS_IN_JP_AppendAtLast(RuleSet ruleSet) : base(ruleSet, "EQ_DS_IN_JP_AppendAtLast", ruleSet.__EQ_DS_IN_JP, "AppendAtLast", ruleSet.__EQ_DS_IN_JP.HasAppendAtLast)
        {
            __EQ_DS_IN_JP = ruleSet.__EQ_DS_IN_JP;
            __EQ_DS_IN_JP._AppendAtLast = this;

            // Reads and writes the node value of a "specialDividends" element appended at the end
            // of the dividend leg; its layout hangs off the payment-delay control, so that control
            // must already exist on the parent when this runs.
            SpecialDividends = new Property_CheckBox(this, "SpecialDividends", "Special Dividends", new PropertyXmlAdapter(
                new XmlAdaptingInfo[]
                {
                    new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
                                                     __EQ_DS_IN_JP.__EQ_JP_DS.__EQ_DS.dividendLeg,
                                                     "specialDividends",
                                                     new XmlValueExtractor_NodeValue())
                }),
                new PropertyControlLayout_RelativeToUp(__EQ_DS_IN_JP.PaymentDelayInWorkingDays_FixedLegs),
                IsValuePropagatedToTradeSetLegs.False);

            // Laid out relative to SpecialDividends, so it has to be created after that checkbox;
            // swapping the two assignments would hand a null reference to the layout.
            MaterialDividend = new Property_CheckBox(this, "MaterialDividend", "Material Non-cash Dividend", new PropertyXmlAdapter(
               new XmlAdaptingInfo[]
               {
                    new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
                                                     __EQ_DS_IN_JP.__EQ_JP_DS.__EQ_DS.dividendLeg,
                                                     "materialDividend",
                                                     new XmlValueExtractor_NodeValue())
               }),
               new PropertyControlLayout_RelativeToUp(SpecialDividends),
               IsValuePropagatedToTradeSetLegs.False);
        }
    }

    public class __EQ_DS_IN_JP_AppendAtLast_ : TypedExtensionInstance
    {
        public __EQ_DS_IN_JP_AppendAtLast TypedExtension;
        public __EQ_DS_IN_JP_ __EQ_DS_JP_IN_;
        public __EQ_DS_IN_JP_AppendAtLast__SpecialDividends SpecialDividends;
        public __EQ_DS_IN_JP_AppendAtLast__MaterialDividend MaterialDividend;
        public __EQ_DS_IN_JP_2008_ _2008_;

		public __EQ_DS_IN_JP_AppendAtLast_(__EQ_DS_IN_JP_ __eq_op_sh_jp_) : base(__eq_op_sh_jp_, __eq_op_sh_jp_.RuleSet.__EQ_DS_IN_JP_AppendAtLast)
        {
            __EQ_DS_JP_IN_ = __eq_op_sh_jp_;
            __EQ_DS_JP_IN_._AppendAtLast_ = this;
            // Must be set before the two holders below are built, because their base constructors
            // read the checkbox definitions through TypedExtension.
            TypedExtension = RuleSet.__EQ_DS_IN_JP_AppendAtLast;
            SpecialDividends = new __EQ_DS_IN_JP_AppendAtLast__SpecialDividends(this);
            MaterialDividend = new __EQ_DS_IN_JP_AppendAtLast__MaterialDividend(this);
        }

        /// <summary>
        /// Deletes both value holders before dropping them, then clears the parent's back-reference
        /// so the parent no longer points at a deleted instance, and only then runs the base
        /// teardown.
        /// </summary>
        public override void Delete()
        {
            SpecialDividends.Delete();
            SpecialDividends = null;
            MaterialDividend.Delete();
            MaterialDividend = null;

            TypedExtension = null;
            __EQ_DS_JP_IN_._AppendAtLast_ = null;
            __EQ_DS_JP_IN_ = null;

            base.Delete();
        }
    }

    public class __EQ_DS_IN_JP_AppendAtLast__SpecialDividends : TypedPropertyInstance_Boolean
    {
        public __EQ_DS_IN_JP_AppendAtLast_ __EQ_DS_IN_JP_AppendAtLast_;

        public __EQ_DS_IN_JP_AppendAtLast__SpecialDividends(__EQ_DS_IN_JP_AppendAtLast_ __eq_ds_in_jp_appendAtLast_) : base(__eq_ds_in_jp_appendAtLast_, __eq_ds_in_jp_appendAtLast_.TypedExtension.SpecialDividends)
        {
            __EQ_DS_IN_JP_AppendAtLast_ = __eq_ds_in_jp_appendAtLast_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_AppendAtLast_ = null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            // A new document starts with Special Dividends ticked.
            ValueBoolean = true;
        }
    }

    public class __EQ_DS_IN_JP_AppendAtLast__MaterialDividend : TypedPropertyInstance_Boolean
    {
        public __EQ_DS_IN_JP_AppendAtLast_ __EQ_DS_IN_JP_AppendAtLast_;

        public __EQ_DS_IN_JP_AppendAtLast__MaterialDividend(__EQ_DS_IN_JP_AppendAtLast_ __eq_ds_in_jp_appendAtLast_) : base(__eq_ds_in_jp_appendAtLast_, __eq_ds_in_jp_appendAtLast_.TypedExtension.MaterialDividend)
        {
            __EQ_DS_IN_JP_AppendAtLast_ = __eq_ds_in_jp_appendAtLast_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_AppendAtLast_ = null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            // Material Non-cash Dividend is ticked by default as well.
            ValueBoolean = true;
        }
    }
}
