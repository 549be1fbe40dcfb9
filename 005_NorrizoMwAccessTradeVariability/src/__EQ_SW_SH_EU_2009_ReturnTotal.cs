/*
 * Defines an optional ReturnTotal supplement for the 2009 extension in two layers.
 * __EQ_SW_SH_EU_2009_ReturnTotal declares the dividend-condition properties, each mapped to a
 * place inside the Swbml dividendConditions element and, where it has a control, placed on the
 * dividends tab. __EQ_SW_SH_EU_2009_ReturnTotal_ is the instance layer and builds one typed object
 * per value-carrying property. The typed objects keep two derived booleans in step. A GUI change
 * of the date reference sets HasPaymentDateOffset, and a change of the non-cash dividend
 * treatment, while loading or in the GUI, sets HasDeclaredCashEquivalentDividendPercentage. These
 * two booleans also recompute themselves on initialisation, and all three booleans create or
 * delete a dependent instance through SetTypedVariables and ResetTypedVariables.
 */
using System;
using log4net;
using System.Data.SqlClient;
using System.Globalization;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Declaration of the optional ReturnTotal supplement on the 2009 extension; the base receives
    /// the rule set, the name EQ_SW_SH_EU_2009_ReturnTotal, the 2009 declaration as parent, the
    /// code ReturnTotal and that parent's IsReturnTotal property.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal : BaseSupplementExtensionOptional
    {
        /// <summary>
        /// Parent declaration, assigned first in the constructor because the next steps read
        /// through it.
        /// </summary>
        public Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_EU_2009 __EQ_SW_SH_EU_2009;

        /// <summary>
        /// Carries no value and no control; it only maps the dividendPaymentDate element, which the
        /// date reference and paymentDateOffset use as their parent and determinationMethod uses as
        /// its preceding sibling.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate;
        /// <summary>
        /// Stores ExDate, CashSettlementPaymentDate or FloatingAmountPaymentDate in the XML while
        /// the combo shows the label at the same index of the second list.
        /// </summary>
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        /// <summary>
        /// No control; its value is the presence of a paymentDateOffset element, so true means the
        /// element is there.
        /// </summary>
        public Property_WithoutControl_Boolean HasPaymentDateOffset;
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_determinationMethod;
        /// <summary>
        /// Shown to the user as a percentage but kept in the XML as a fraction, through the
        /// conversions of its typed class below.
        /// </summary>
        public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashDividendPercentage;
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_nonCashDividendTreatment;
        /// <summary>
        /// Built without an XML adapter, so no element backs it; the typed instance derives it from
        /// nonCashDividendTreatment.
        /// </summary>
        public Property_WithoutControl_Boolean HasDeclaredCashEquivalentDividendPercentage;
        public Property_CheckBox HasNOTDividendCompositionAsSpecifiedInMC;

        public __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset _PaymentDateOffset;
        public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage _DeclaredCashEquivalentDividendPercentage;
        public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC _NOTDividendCompositionAsSpecifiedInMC;
        /// <summary>
        /// Creates the properties in dependency order: each XML mapping names an already created
        /// property as parent or preceding sibling, so moving a declaration above the one it refers
        /// to would pass a null reference.
        /// </summary>
        public __EQ_SW_SH_EU_2009_ReturnTotal(RuleSet ruleSet)
        : base(ruleSet, "EQ_SW_SH_EU_2009_ReturnTotal",
        ruleSet.__EQ_SW_SH_EU_2009, "ReturnTotal",
        ruleSet.__EQ_SW_SH_EU_2009.IsReturnTotal
        )
        {
            this.__EQ_SW_SH_EU_2009 = ruleSet.__EQ_SW_SH_EU_2009;
            // Registers this declaration on its parent as _ReturnTotal.
            ruleSet.__EQ_SW_SH_EU_2009._ReturnTotal = this;
            // Walks the chain down to _Return._Total and discards the result; if any link on it is
            // still null when this runs, the constructor throws a NullReferenceException here.
            _ = this.__EQ_SW_SH_EU_2009.__EQ_SW_SH_EU.__EQ_SW_SH.__EQ_SW._Return._Total;
            // Needs RuleSet.__EQ_SW_ReturnTotal already built, since its dividendConditions
            // property is the XML parent of this element.
            returnLeg_return_dividendConditions_dividendPaymentDate = new Property_WithoutControl_WithoutValue
           (
           this,
           "returnLeg_return_dividendConditions_dividendPaymentDate",
           new PropertyXmlAdapter
           (
                // S'il n'y a pas encore de dividend payment date, il faudra le creer.
                // Il faudra le placer en premier.
               new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate")
           )
           );
            //Attention, l'ordre des traitements entre l'XmlAdaptingInfo et le TypedExtension n'est pas défini.
            //Ne pas essayer de créer des éléments XML en fonction des valeurs des propriétés.
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant
          (
              this,
              "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference",
              "Dividend Payment Date(s)",
              new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
              this.returnLeg_return_dividendConditions_dividendPaymentDate,
              "dividendDateReference", "CashSettlementPaymentDate", new XmlAttributeDefinition_None(),
              new XmlValueExtractor_NodeValue())),
              new PropertyControlLayout_TopLeft(this.RuleSet.__EQ_SW._tab__Dividends),
              "ExDate,CashSettlementPaymentDate,FloatingAmountPaymentDate".Split(','),
              "Ex Payment Date,Cash Settlement Payment Date,Floating Amount Payment Date".Split(','),
              null,
              IsValuePropagatedToTradeSetLegs.False
          );
            // en fonction de la valeur, ca va déclencher dans le plugin l'apparition ou la disparition de property
            HasPaymentDateOffset = new Property_WithoutControl_Boolean(this, "HasPaymentDateOffset",
            new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate, "paymentDateOffset", returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, new XmlValueExtractor_ThereNotThere())
            ), null, IsValuePropagatedToTradeSetLegs.False);

            //Cette propriété on ne pourra jamais mettre de property control dessus.
            //L'avantage c'est qu'en mode single on ne pourra pas la modifier par inadvertance.
            //Mais au moins ça déclenchera la création des variables typées.

            returnLeg_return_dividendConditions_determinationMethod = new Property_ComboBox_WithDisplayedItems_Constant
            (
                this,
                   "returnLeg_return_dividendConditions_determinationMethod",
                "Dividend Settlement Currency",
               new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
               TypeOfXmlDocument.Swbml,
                RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
                "determinationMethod",
                this.returnLeg_return_dividendConditions_dividendPaymentDate,
                new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToSeveralUps(),
                "SettlementCurrency,IssuerPaymentCurrency".Split(','),
                "Settlement Currency,Issuer Payment Currency".Split(','),
                "SettlementCurrency",
                IsValuePropagatedToTradeSetLegs.False
               );

            //Il ne faut pas mettre de Eligibility rule sinon le plugin ne sera pas appelé.

            returnLeg_return_dividendConditions_declaredCashDividendPercentage = new Property_TextEdit_Decimal
            (
                this,
                "returnLeg_return_dividendConditions_declaredCashDividendPercentage",
                "Declared Cash Div. %",
               new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
               RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
               "declaredCashDividendPercentage",
               this.returnLeg_return_dividendConditions_determinationMethod,
               new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(returnLeg_return_dividendConditions_determinationMethod),
               IsValuePropagatedToTradeSetLegs.False
               );

            // Written right after declaredCashDividendPercentage and laid out under it; the combo
            // defaults to PotentialAdjustmentEvent, and choosing CashEquivalent is what turns
            // HasDeclaredCashEquivalentDividendPercentage on in the typed instance.
            returnLeg_return_dividendConditions_nonCashDividendTreatment = new Property_ComboBox_WithDisplayedItems_Constant
            (
                this,
                   "returnLeg_return_dividendConditions_nonCashDividendTreatment",
                   "nonCashDividendTreatment",
               new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
               RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
               "nonCashDividendTreatment",
               this.returnLeg_return_dividendConditions_declaredCashDividendPercentage,
               new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(returnLeg_return_dividendConditions_declaredCashDividendPercentage),
                "PotentialAdjustmentEvent,CashEquivalent".Split(','),
                "Potential Adjustment Event,Cash Equivalent".Split(','),
                "PotentialAdjustmentEvent",
                IsValuePropagatedToTradeSetLegs.False
               );

            // The null adapter means the value lives only in the property model and is recomputed
            // from nonCashDividendTreatment.
            HasDeclaredCashEquivalentDividendPercentage = new Property_WithoutControl_Boolean(this, "HasDeclaredCashEquivalentDividendPercentage",
                null,
                IsValuePropagatedToTradeSetLegs.False);

            // Appended as the last child of dividendConditions, after the elements the other
            // mappings place by sibling; checked means the dividendComposition element exists.
            HasNOTDividendCompositionAsSpecifiedInMC = new Property_CheckBox
            (
                this,
                "HasDividendCompositionAsSpecifiedInMC",
                "NOT Div.Comp. as spec. in MC",
               new PropertyXmlAdapter(
               new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
               RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
               "dividendComposition",
                new XmlValueExtractor_ThereNotThere())
               ),
                new PropertyControlLayout_RelativeToSeveralUps(),
                IsValuePropagatedToTradeSetLegs.False
            )
            ;
        }
    }
    /// <summary>
    /// Instance layer of the 2009 supplement: one typed object per value-carrying declared
    /// property, each bound to the matching declaration; dividendPaymentDate has no counterpart
    /// because it carries no value.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal_ : TypedExtensionInstance
    {
        /// <summary>
        /// Parent instance; it points back here through its _ReturnTotal_ field until Delete clears
        /// both ends.
        /// </summary>
        public Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_EU_2009_ __EQ_SW_SH_EU_2009_;
        /// <summary>
        /// The shared declaration; each typed property constructor reads its declared property from
        /// it, so it has to be set before they run.
        /// </summary>
        public __EQ_SW_SH_EU_2009_ReturnTotal TypedExtension;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        public __EQ_SW_SH_EU_2009_ReturnTotal__HasPaymentDateOffset HasPaymentDateOffset;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod returnLeg_return_dividendConditions_determinationMethod;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage returnLeg_return_dividendConditions_declaredCashDividendPercentage;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_nonCashDividendTreatment returnLeg_return_dividendConditions_nonCashDividendTreatment;
        public __EQ_SW_SH_EU_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage HasDeclaredCashEquivalentDividendPercentage;
        public __EQ_SW_SH_EU_2009_ReturnTotal__HasNOTDividendCompositionAsSpecifiedInMC HasNOTDividendCompositionAsSpecifiedInMC;

        /// <summary>
        /// Dependent instances; the booleans' ResetTypedVariables delete them through these fields,
        /// while SetTypedVariables creates them without storing the result here.
        /// </summary>
        public __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_ _PaymentDateOffset_;
        public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ _DeclaredCashEquivalentDividendPercentage_;
        public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_ _NOTDividendCompositionAsSpecifiedInMC_;
        /// <summary>
        /// The base receives the parent instance and the declaration looked up on the parent's rule
        /// set; TypedExtension is then set before any typed property is built, and each source
        /// property is created before the boolean that reads it.
        /// </summary>
        public __EQ_SW_SH_EU_2009_ReturnTotal_(__EQ_SW_SH_EU_2009_ __eq_sw_sh_eu_2009_)
            : base(__eq_sw_sh_eu_2009_, __eq_sw_sh_eu_2009_.RuleSet.__EQ_SW_SH_EU_2009_ReturnTotal)
        {
            __EQ_SW_SH_EU_2009_ = __eq_sw_sh_eu_2009_;
            // Links this instance into the parent as _ReturnTotal_; Delete undoes it.
            __eq_sw_sh_eu_2009_._ReturnTotal_ = this;
            TypedExtension = RuleSet.__EQ_SW_SH_EU_2009_ReturnTotal;

            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);


            HasPaymentDateOffset = new __EQ_SW_SH_EU_2009_ReturnTotal__HasPaymentDateOffset(this);
            returnLeg_return_dividendConditions_determinationMethod = new __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod(this);

            returnLeg_return_dividendConditions_declaredCashDividendPercentage = new __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage(this);
            returnLeg_return_dividendConditions_nonCashDividendTreatment = new __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_nonCashDividendTreatment(this);
            HasDeclaredCashEquivalentDividendPercentage = new __EQ_SW_SH_EU_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage(this);
            HasNOTDividendCompositionAsSpecifiedInMC = new __EQ_SW_SH_EU_2009_ReturnTotal__HasNOTDividendCompositionAsSpecifiedInMC(this);
        }
        /// <summary>
        /// Deletes the typed properties in reverse order of creation, drops every reference,
        /// detaches from the parent and runs base.Delete last.
        /// </summary>
        public override void Delete()
        {
            HasNOTDividendCompositionAsSpecifiedInMC.Delete();
            HasDeclaredCashEquivalentDividendPercentage.Delete();
            returnLeg_return_dividendConditions_nonCashDividendTreatment.Delete();
            returnLeg_return_dividendConditions_declaredCashDividendPercentage.Delete();
            returnLeg_return_dividendConditions_determinationMethod.Delete();

            HasPaymentDateOffset.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();

            HasNOTDividendCompositionAsSpecifiedInMC = null;
            HasDeclaredCashEquivalentDividendPercentage = null;
            returnLeg_return_dividendConditions_nonCashDividendTreatment = null;
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = null;
            returnLeg_return_dividendConditions_determinationMethod = null;

            HasPaymentDateOffset = null;
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;

            TypedExtension = null;
            // Clears the parent's link so it no longer reaches a deleted instance.
            __EQ_SW_SH_EU_2009_._ReturnTotal_ = null;
            __EQ_SW_SH_EU_2009_ = null;
            base.Delete();
        }
    }

    /// <summary>
    /// Typed date reference; beyond linking to its parent, its only behaviour is to drive
    /// HasPaymentDateOffset when the user changes it.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }
        /// <summary>
        /// Runs on GUI edits only; while loading, HasPaymentDateOffset recomputes itself from this
        /// value instead.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            // ExDate sets the offset flag; CashSettlementPaymentDate and FloatingAmountPaymentDate
            // clear it, and so does any other value, an empty one included.
            if (this.Value == "ExDate")
            {
                __EQ_SW_SH_EU_2009_ReturnTotal_.HasPaymentDateOffset.ValueBoolean = true;
            }
            else
            {
                __EQ_SW_SH_EU_2009_ReturnTotal_.HasPaymentDateOffset.ValueBoolean = false;
            }

        }

    }

    /// <summary>
    /// Typed offset flag whose value tracks the date reference and whose SetTypedVariables and
    /// ResetTypedVariables create or remove the PaymentDateOffset instance.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__HasPaymentDateOffset : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__HasPaymentDateOffset(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtention)
        : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtention;
        }
        public override void Delete()
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }
        /// <summary>
        /// True only for the exact string ExDate, the same test as the date reference's GUI
        /// handler, so both paths agree.
        /// </summary>
        private bool getValue()
        {
            if (__EQ_SW_SH_EU_2009_ReturnTotal_.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Value == "ExDate")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Both initialisation paths set the value from the date reference.
        /// </summary>
        public override void InitializeValue()
        {
            this.ValueBoolean = getValue();
        }
        public override void InitializeValueWhileLoading()
        {
            this.ValueBoolean = getValue();
        }
        /// <summary>
        /// Builds the PaymentDateOffset instance for the parent without keeping it;
        /// ResetTypedVariables later reaches it only through the parent's _PaymentDateOffset_
        /// field.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_(__EQ_SW_SH_EU_2009_ReturnTotal_);
        }

        /// <summary>
        /// Deletes the dependent instance through the parent's _PaymentDateOffset_ field, so that
        /// field must hold it by then.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_._PaymentDateOffset_.Delete();
        }
    }

    /// <summary>
    /// Typed settlement-currency choice with no behaviour beyond linking; values are
    /// SettlementCurrency or IssuerPaymentCurrency, defaulting to SettlementCurrency.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_determinationMethod)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }
    }
    /// <summary>
    /// Typed declared cash dividend percentage: the user types a percent and the XML holds the
    /// fraction.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashDividendPercentage)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            this.__EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }

        /// <summary>
        /// Converts the typed percent to the stored fraction with the invariant culture, so the
        /// separator is always a point; 2.5 becomes 0.025, and 3.1234567 becomes 0.031234567, which
        /// the 0.00#### format rounds to 0.031235. Empty input passes through unchanged, and text
        /// that is not a number makes decimal.Parse throw.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            if (valueReadFromTheGUI != "")
            {
                decimal divide = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                divide = divide / 100;
                valueReadFromTheGUI = divide.ToString("0.00####", CultureInfo.InvariantCulture);
            }


        }

        /// <summary>
        /// Reverse conversion for display: 0.025 from the XML becomes 2.5, written as 2.50 because
        /// the format keeps at least one integer digit and two decimals; empty values pass through.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            if (valueReadFromTheXML != "")
            {
                decimal divide = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                divide = divide * 100;
                valueReadFromTheXML = divide.ToString("##0.00####", CultureInfo.InvariantCulture);
            }


        }
    }

    /// <summary>
    /// Typed non-cash dividend treatment; it sets HasDeclaredCashEquivalentDividendPercentage both
    /// while loading and on GUI edits.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_nonCashDividendTreatment : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__returnLeg_return_dividendConditions_nonCashDividendTreatment(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_nonCashDividendTreatment)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            this.__EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }
        public override void ValueChanged_WhileLoadingFromXml()
        {
            // Only CashEquivalent sets the flag; PotentialAdjustmentEvent or an empty value clears
            // it.
            if (this.Value == "CashEquivalent")
            {
                __EQ_SW_SH_EU_2009_ReturnTotal_.HasDeclaredCashEquivalentDividendPercentage.ValueBoolean = true;
            }
            else
            {
                __EQ_SW_SH_EU_2009_ReturnTotal_.HasDeclaredCashEquivalentDividendPercentage.ValueBoolean = false;
            }
        }
        /// <summary>
        /// Reuses the loading handler so GUI edits and loaded documents set the flag by the same
        /// rule.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            this.ValueChanged_WhileLoadingFromXml();
        }
    }

    /// <summary>
    /// Typed flag with no XML backing; it mirrors nonCashDividendTreatment and creates or removes
    /// the DeclaredCashEquivalentDividendPercentage instance.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtention)
        : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasDeclaredCashEquivalentDividendPercentage)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtention;
        }
        public override void Delete()
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }
        /// <summary>
        /// Same test as the treatment's handlers: true only for CashEquivalent.
        /// </summary>
        private bool getValueFromnonCashDividendTreatment()
        {
            if (__EQ_SW_SH_EU_2009_ReturnTotal_.returnLeg_return_dividendConditions_nonCashDividendTreatment.Value == "CashEquivalent")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override void InitializeValue()
        {
            this.ValueBoolean = getValueFromnonCashDividendTreatment();
        }
        public override void InitializeValueWhileLoading()
        {
            this.ValueBoolean = getValueFromnonCashDividendTreatment();
        }
        /// <summary>
        /// Creates the dependent instance without keeping it; ResetTypedVariables later reaches it
        /// only through the parent's _DeclaredCashEquivalentDividendPercentage_ field.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_(__EQ_SW_SH_EU_2009_ReturnTotal_);
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_.Delete();
        }
    }
    /// <summary>
    /// Typed checkbox flag; unlike the other two booleans it has no InitializeValue override, so
    /// nothing here derives its value, and its only job is to create or delete the
    /// NOTDividendCompositionAsSpecifiedInMC instance.
    /// </summary>
    public class __EQ_SW_SH_EU_2009_ReturnTotal__HasNOTDividendCompositionAsSpecifiedInMC : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
        public __EQ_SW_SH_EU_2009_ReturnTotal__HasNOTDividendCompositionAsSpecifiedInMC(__EQ_SW_SH_EU_2009_ReturnTotal_ thisTypedExtention)
        : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasNOTDividendCompositionAsSpecifiedInMC)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = thisTypedExtention;
        }
        public override void Delete()
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_ = null;
            base.Delete();
        }
        public override void SetTypedVariables()
        {
            new __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_(__EQ_SW_SH_EU_2009_ReturnTotal_);
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_EU_2009_ReturnTotal_._NOTDividendCompositionAsSpecifiedInMC_.Delete();
        }
    }
}
