namespace Norrizo.MwAccess.TradeVariability
{
using System;
using System.Xml;
using System.Collections.Generic;
using Norrizo.MwAccess.MwAccessCommon;
    using System.Linq;


    /// <summary>
    /// NoNo combination. It adds an Interest Leg Driven Yes/No combo whose value decides which
    /// child branch gets built.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// LINK: enclosing instance, only included in Mode: Suplement, and Container ...
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;

        /// <summary>
        /// CARDINALITY: Certitude, 100% of them have a value in the swbml, even left empty or with 00:00:00.000
        /// Selector: variabilityKeyValues
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Constant swbEquitySwapDetails_InterestLegDriven;

        /// <summary>
        /// GROUP: Child of this, BEFRNoNo_InterestLegDriven This List is Bullet Equity Goup with Yes No 
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven _InterestLegDriven;

        /// <summary>
        /// Directly call with XmlToOpenact.LoadExtensions(RuleSet).
        /// </summary>
        /// <param name="ruleSet">RuleSet instance where the extension will be added.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo(RuleSet ruleSet)
        : base(
            ruleSet,                                                                            // 1 : ActivationRuleSet 
            "EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo",                                     // 3 : unique string
            ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR,                                 // 5 : Extension*s Customizable Enclosing Instance
            "NoNo")
        {
            // SetVariable : link to the enclosing instance
            __EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;

            // Set referencing in the enclosing instance
            __EQ_SW_SchedulingMethodListDateEntry_BEFR._NoNo = this;


            #region CARDINALITIES

            // Written as swbInterestLegDriven after the BulletEquity node in the
            // swbEquitySwapDetails node, shown below FixedRate, with "No" as the default.
            swbEquitySwapDetails_InterestLegDriven = new Property_ComboBox_WithoutDisplayedItems_Constant(
                this,                                                                           // 1: enclosing Extension instance
                "swbEquitySwapDetails_InterestLegDriven",   // 3: unique 
                "Interest Leg Driven",                                                          // 4: label next to the constrol in the InstanceForm
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,
                        "swbInterestLegDriven", 
                        RuleSet.__EQ_SW.BulletEquity_in_Swbml, 
                        new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.FixedRate),
                new string[] { "No", "Yes" }, "No", IsValuePropagatedToTradeSetLegs.False) ;


            #endregion CARDINALITIES
        }
    }


    /// <summary>
    /// Typed instance for NoNo. It owns the interest-leg-driven combo and, through that combo, the
    /// Yes or No child branch.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ : TypedExtensionInstance
    {
        /// <summary>
        /// enclosing typed instance.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_;

        /// <summary>
        /// Holds the rule-set-level NoNo extension that the combo reads its definition from.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo TypedExtension;
        

        /// <summary>
        /// CARDINALITY: Certitude, 100% of them have a value in the swbml, even left empty or with 00:00:00.000
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven swbEquitySwapDetails_InterestLegDriven;

        /// <summary>
        /// GROUP of : Extension __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ _InterestLegDriven_;

        /// <summary>
        /// Constructor called from ExtensionGeneration__EQ_SW_SchedulingMethodListDateEntry_BEFR.
        /// </summary>
        /// <param name="__eq_sw_schedulingMethodListDateEntry_BEFR_">reference to var __EQ_SW_SchedulingMethodListDateEntry_BEFR_ in instance.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_(__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_)
            : base (__eq_sw_schedulingMethodListDateEntry_BEFR_,                                             // Enclosing managed extension typed instance
              __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo)     // Contributing extension
        {
            // SetVariable : link to the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;

            // Set referencing in the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_._NoNo_ = this;

            // 1 - Seting up the typed extension, and setting the TypedExtensionInstance
            TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo;

            // 2 - SetVariables: instanciation of the CARDINALITY-MemberOf-XmlDocument
            swbEquitySwapDetails_InterestLegDriven = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven(this);

            // 3 - First invokation of SetTypedVariables()            
            if (swbEquitySwapDetails_InterestLegDriven.Value != null
                &&                                                      // The first 'if' is necessary because swbEquitySwapDetails_InterestLegDriven can be NULL
                _InterestLegDriven_ == null)                                        // The second 'if' is necessary to avoid this initialization in case of rebuild... e.g. copy
                swbEquitySwapDetails_InterestLegDriven.SetTypedVariables();
        }


        /// <summary>
        /// BEFR is built first, because the NoNo constructor reads the enclosing _BEFR_ that it
        /// creates.
        /// </summary>
        public static void Build (__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_)
        {
            new __EQ_SW_SchedulingMethodListDateEntry_BEFR_ (__eq_sw_schedulingMethodListDateEntry_);
            new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ (__eq_sw_schedulingMethodListDateEntry_._BEFR_);
        }


        /// <summary>
        /// Undoes Build: the selected child branch is removed first, then the combo and the links,
        /// and last the BEFR parent.
        /// </summary>
        public override void Delete()
        {
            // The parent is saved before the field is cleared, so it can still be deleted at the
            // end.
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_ EnclosingInstance__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __EQ_SW_SchedulingMethodListDateEntry_BEFR_;

            // Deleting the instance removing it from the XML document
            if (swbEquitySwapDetails_InterestLegDriven.Value != null
                &&                                                  // The first 'if' is necessary because swbEquitySwapDetails_InterestLegDriven can be NULL
                _InterestLegDriven_ != null)                                    // The second 'if' is necessary because if the form contains a default item in the combo, a DataSet.Reset() may be triggered
                swbEquitySwapDetails_InterestLegDriven.ResetTypedVariables(swbEquitySwapDetails_InterestLegDriven.Value);

            // Deleting the CARDINALITIES && BEHAVIORS BEFORE _Schema and _SchemaChoice
            swbEquitySwapDetails_InterestLegDriven.Delete();
            // The combo is deleted only after ResetTypedVariables, which reads its Value.
            swbEquitySwapDetails_InterestLegDriven = null;

            // Clearing these links lets BEFR see that no combination is active.
            TypedExtension = null;                                                                                  // the variable named TypedExtension can have only one definition !, do not modify to NodePath
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_._NoNo_ = null;                                                  // So, there is an unique reference on this extension
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;

            base.Delete();
            // BEFR is deleted here because this combination created it in Build.
            EnclosingInstance__EQ_SW_SchedulingMethodListDateEntry_BEFR_.Delete();
        }
    }


    /// <summary>
    /// Maps the XML booleans "true" and "false" to the combo items "Yes" and "No" and back, and
    /// builds or removes the matching child branch.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven : TypedPropertyInstance_ItemList_Constant
    {
        /// <summary>
        /// LINK: enclosing instance, only included in Mode: Suplement, and Container ...
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_;


        /// <summary>
        /// Constructor after the '_-' symbol.
        /// </summary>
        /// <param name="__eq_sw_schedulingMethodListDateEntry_BEFRNoNo_">Reference to the EnclosgingInstance.</param>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven(__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_)
            : base (__eq_sw_schedulingMethodListDateEntry_BEFRNoNo_,
                __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_.TypedExtension.swbEquitySwapDetails_InterestLegDriven)
        {
            // SetVariable : link to the enclosing instance
            this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ = __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_;
        }


        public override void Delete ()
        {
            // Deleting the variables

            this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ = null;


            // Deleting the parents
            base.Delete();
        }

        /// <summary>
        /// An empty node becomes null, which means no branch is built. Any other XML text throws an
        /// exception, so a value other than true, false or empty cannot be loaded.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
            {
                switch (valueReadFromTheXML)
                {
                    case "true"         : valueReadFromTheXML = "Yes";      break;
                    case "false"        : valueReadFromTheXML = "No";       break;
                    case ""             : valueReadFromTheXML = null;       break;
                    default             : throw new NotImplementedException();
                }
        }

        /// <summary>
        /// Exact inverse of ProcessXmlValue: null is written as an empty node. Combo items other
        /// than Yes and No throw an exception.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
                switch (valueReadFromTheGUI)
                {
                    case "Yes"      : valueReadFromTheGUI = "true";     break;
                    case "No"       : valueReadFromTheGUI = "false";    break;
                    case null           : valueReadFromTheGUI = "";         break;
                    default             : throw new NotImplementedException();
                }
        }


        /// <summary>
        /// Must receive the value that was used to build the branch; a null value means nothing was
        /// built, so there is nothing to delete.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            switch (managedModePropertySelectedExtensionCode)
            {
                case null: break;
                case "No" : __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_._InterestLegDriven_._No_.Delete(); break;
                case "Yes" : __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_._InterestLegDriven_._Yes_.Delete(); break;

                default: throw new NotSupportedException("BulletEquity = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
            }
        }


        /// <summary>
        /// Builds only the branch that matches the current value; a null value builds nothing.
        /// </summary>
        public override void SetTypedVariables()
        {
            string selectedExtensionCode = Value;

            switch (selectedExtensionCode)
            {
                case null: break;
                case "No": __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo_.Build(__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_); break;
                case "Yes": __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes_.Build(__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_); break;

                default: throw new NotSupportedException("BulletEquity is '" + selectedExtensionCode + "', which is not supported yet.");
            }
        }
    }
}
