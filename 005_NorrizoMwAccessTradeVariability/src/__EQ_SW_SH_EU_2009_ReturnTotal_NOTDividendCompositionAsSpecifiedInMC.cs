/*
 * Defines the optional dividend-composition section of the European 2009 share swap total return,
 * used when composition is not as in the master confirmation. The rule-set definition registers
 * itself on its parent definition and builds a combo box written to the Swbml document. The
 * per-trade instance links itself to the parent instance and builds its one typed property, which
 * keeps a link back. Deletion runs from the property up, clearing each link after its child is
 * gone.
 */
using System.Windows.Forms;





using log4net;




namespace Norrizo.MwAccess.TradeVariability

{
   /// <summary>

   /// "Not as specified in Master Confirmation"

   /// </summary>

   public class __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC : BaseSupplementExtensionOptional

   {

      /// <summary>
      /// The parent definition, taken from the rule set and also passed to the base constructor
      /// with its HasNOTDividendCompositionAsSpecifiedInMC flag.
      /// </summary>
      public __EQ_SW_SH_EU_2009_ReturnTotal __EQ_SW_SH_EU_2009_ReturnTotal;



      /// <summary>
      /// The one property of the section. It stores "EquityAmountReceiverElection" or
      /// "CalculationAgentElection" and shows them with spaces, and its control sits below the
      /// control of the parent's flag.
      /// </summary>
      public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendComposition;



      /// <summary>

      /// Constructor

      /// </summary>

      public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC", ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal, "NOTDividendCompositionAsSpecifiedInMC", ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal.HasNOTDividendCompositionAsSpecifiedInMC)

      {

         // The parent is read from the same rule set that was passed to the base constructor.
         this.__EQ_SW_SH_EU_2009_ReturnTotal = ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal;

         // Registers this definition on the parent so the parent can reach the section.
         this.__EQ_SW_SH_EU_2009_ReturnTotal._NOTDividendCompositionAsSpecifiedInMC = this;



         // AppendAsLast places dividendComposition after the existing children of the shared
         // dividendConditions node instead of under the flag node; the default null leaves no item
         // preselected.
         returnLeg_return_dividendConditions_dividendComposition = new Property_ComboBox_WithDisplayedItems_Constant(this, "returnLeg_return_dividendConditions_dividendComposition", "Composition of Dividends",

            new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendComposition", new XmlValueExtractor_NodeValue())),

            new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH_EU_2009_ReturnTotal.HasNOTDividendCompositionAsSpecifiedInMC), new string[] { "EquityAmountReceiverElection", "CalculationAgentElection" }, new string[] { "Equity Amount Receiver Election", "Calculation Agent Election" }, null);



      }



   }



   /// <summary>
   /// Per-trade instance of the composition section; it owns its single typed property.
   /// </summary>
   public class __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_ : TypedExtensionInstance

   {

      /// <summary>
      /// The parent instance; the constructor registers on it and Delete unregisters.
      /// </summary>
      public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;

      /// <summary>
      /// This section's definition, which the property's constructor reads to find its combo box.
      /// </summary>
      public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC TypedExtension;



      /// <summary>
      /// The per-trade value of the composition combo box.
      /// </summary>
      public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC__returnLeg_return_dividendConditions_dividendComposition returnLeg_return_dividendConditions_dividendComposition;



      public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_(__EQ_SW_SH_EU_2009_ReturnTotal_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC)

      {

         // The parent is linked before the property is built.
         this.__EQ_SW_SH_EU_2009_ReturnTotal_ = theParentTypedExtension;

         this.__EQ_SW_SH_EU_2009_ReturnTotal_._NOTDividendCompositionAsSpecifiedInMC_ = this;

         // Set before the property is built, because the property's base constructor reads the
         // combo definition through it.
         TypedExtension = this.RuleSet.__EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC;



         returnLeg_return_dividendConditions_dividendComposition = new __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC__returnLeg_return_dividendConditions_dividendComposition(this);

      }



      /// <summary>
      /// The child is deleted before the links are cleared so it can still reach its parent while
      /// it is torn down.
      /// </summary>
      public override void Delete()

      {

         returnLeg_return_dividendConditions_dividendComposition.Delete();

         returnLeg_return_dividendConditions_dividendComposition = null;



         TypedExtension = null;

         // The parent's link is cleared, so the parent no longer refers to a deleted section.
         this.__EQ_SW_SH_EU_2009_ReturnTotal_._NOTDividendCompositionAsSpecifiedInMC_ = null;

         this.__EQ_SW_SH_EU_2009_ReturnTotal_ = null;

         base.Delete();

      }

   }



   /// <summary>
   /// The per-trade value of the composition combo box; its item list is the constant one of the
   /// definition.
   /// </summary>
   public class __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC__returnLeg_return_dividendConditions_dividendComposition : TypedPropertyInstance_ItemList_Constant

   {

      /// <summary>
      /// A link back to the owning section instance; Delete clears it.
      /// </summary>
      public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_ __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_;



      public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC__returnLeg_return_dividendConditions_dividendComposition(__EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendComposition)

      {

         this.__EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_ = thisTypedExtension;

      }



      public override void Delete()

      {

         // The back link is dropped before base.Delete, after the owner has started its own
         // teardown.
         this.__EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC_ = null;

         base.Delete();

      }

   }



}
