/*
 * Defines the rule-level "not as specified in the master confirmation" supplement for the Pan-Asia
 * 2009 return-total equity swap. It is gated by the parent's IsNOTAsSpecifiedInMasterConfirmation
 * property, stores the dividend payment date reference as the first child element, and records
 * whether a paymentDateOffset element follows it.
 */
using System.Windows.Forms;





using log4net;




namespace Norrizo.MwAccess.TradeVariability

{
   /// <summary>
   /// Registers itself in the parent's _NOTAsSpecifiedInMasterConfirmation slot and keeps the
   /// property definitions for the XML mapping.
   /// </summary>
   public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation : BaseSupplementExtensionOptional

   {

      public __EQ_SW_SH_ReturnTotal_PanAsia_2009 __EQ_SW_SH_ReturnTotal_PanAsia_2009;



      public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;

      public Property_WithoutControl_Boolean HasPaymentDateOffset;

      public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset _PaymentDateOffset;



      /// <summary>

      /// Constructor

      /// </summary>

      public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009, "NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.IsNOTAsSpecifiedInMasterConfirmation)

      {

         this.__EQ_SW_SH_ReturnTotal_PanAsia_2009 = ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009;

         this.__EQ_SW_SH_ReturnTotal_PanAsia_2009._NOTAsSpecifiedInMasterConfirmation = this;



         // Offers five codes, paired by index with abbreviated display texts, and starts at
         // "CashSettlePaymentDateExDiv". The XML adapter here is given no default text.
         returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant(this, "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference", "Dividend Payment Date(s)",

            new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.IsNOTAsSpecifiedInMasterConfirmation, "dividendDateReference", new XmlValueExtractor_NodeValue())),

            new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.IsNOTAsSpecifiedInMasterConfirmation), new string[] { "CashSettlePaymentDateExDiv", "CashSettlePaymentDateIssuerPayment", "FloatingAmountPaymentDate", "SharePayment", "TerminationDate" }, new string[] { "Cash Set.Pay.Date - Ex-Div", "Cash Set.Pay.Date - Iss. Pay.", "Floating Amount Payment Date", "Share Payment", "Termination Date" }, "CashSettlePaymentDateExDiv");



         // Has no control of its own and is true only when a paymentDateOffset element follows
         // dividendDateReference, so the combo must be built first.
         HasPaymentDateOffset = new Property_WithoutControl_Boolean(this, "HasPaymentDateOffset",

            new PropertyXmlAdapter(

               new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset", returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, new XmlValueExtractor_ThereNotThere())

               )

            );

      }



   }

}
