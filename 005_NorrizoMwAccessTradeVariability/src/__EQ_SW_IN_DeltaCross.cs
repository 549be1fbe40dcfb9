/*
 * Adds an optional DeltaCross supplement to EQ_SW_IN. __EQ_SW_IN_DeltaCross declares the
 * properties, each with a Swbml XML mapping under the DeltaCross node and a GUI layout that places
 * each control relative to another. The mapped parts are the buyer and seller party references
 * held as href attributes, a future container with instrumentId and maturity, an swbPrice
 * container with currency and amount, and swbQuantity. __EQ_SW_IN_DeltaCross_ is the per-document
 * instance and creates one property instance for each property that carries a value. Several
 * instances derive their values elsewhere. The party references copy the legal entities paying and
 * receiving the equity leg performance. The price currency copies the return leg's initial net
 * price currency. The instrument id and the maturity list come from the Reuters code in the equity
 * data. Constructors subscribe to change events, and Delete removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{

	public class __EQ_SW_IN_DeltaCross : BaseSupplementExtensionOptional
	{
		#region Structure
		public  __EQ_SW_IN  __EQ_SW_IN;
    
    /// <summary>
    /// Two party references and the trade details follow. Some of them are derived from other parts
    /// of the swap when they are initialized.
    /// </summary>
    public   Property_TextEdit_String BuyerPartyReference;
    public   Property_TextEdit_String SellerPartyReference;

    /// <summary>
    /// Container nodes that carry no value or control. They only give child elements a parent in
    /// the XML.
    /// </summary>
    public   Property_WithoutControl_WithoutValue future;
    public   Property_TextEdit_String InstrumentId;
    public   Property_ComboBox_WithoutDisplayedItems_Variable Maturity;

    public   Property_WithoutControl_WithoutValue swbPrice;
    public   Property_TextEdit_String PriceCurrency;
    public   Property_TextEdit_Decimal PriceAmount;
    
    public   Property_TextEdit_Integer Quantity;
    
    
		public  __EQ_SW_IN_DeltaCross(RuleSet dataStorage) : base(dataStorage,"EQ_SW_IN_DeltaCross",dataStorage.__EQ_SW_IN,"DeltaCross",dataStorage.__EQ_SW_IN.DeltaCross)
		{
			__EQ_SW_IN						= dataStorage.__EQ_SW_IN;
			// Registers this definition on the parent so the parent can reach it through
			// _DeltaCross.
			__EQ_SW_IN._DeltaCross				= this;
      // buyerPartyReference is inserted as the first child of the DeltaCross node, and its value
      // is the href attribute. Its control is placed just below the DeltaCross control.
      BuyerPartyReference = new Property_TextEdit_String(this, "BuyerPartyReference", "BUYER of the Shares",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.__EQ_SW_IN.DeltaCross, "buyerPartyReference",
            new XmlAttributeDefinition_Unique("href"),
            new XmlValueExtractor_AttributeValue())
        ),
        new PropertyControlLayout_RelativeToUp(__EQ_SW_IN.DeltaCross),
        null, true, IsValuePropagatedToTradeSetLegs.False);
      // sellerPartyReference is written right after buyerPartyReference, with the value again in
      // href.
      SellerPartyReference = new Property_TextEdit_String(this, "SellerPartyReference", "SELLER of the Shares",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_SW_IN.DeltaCross, "sellerPartyReference",
            new XmlAttributeDefinition_Unique("href"), BuyerPartyReference,
            new XmlValueExtractor_AttributeValue())
        ),
        new PropertyControlLayout_RelativeToUp(BuyerPartyReference),
        null, true, IsValuePropagatedToTradeSetLegs.False);
      // The future element follows sellerPartyReference. InstrumentId and Maturity both nest
      // inside it.
      future = new Property_WithoutControl_WithoutValue(this, "future",
        new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW_IN.DeltaCross, "future",
          SellerPartyReference)));
      // instrumentId becomes the first child of future and carries a fixed instrumentIdScheme
      // attribute. Its value is the node text.
      InstrumentId = new Property_TextEdit_String(this, "InstrumentId", "Future",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, future, "instrumentId",
            new XmlAttributeDefinition_Unique("instrumentIdScheme", "http://www.swapswire.com/spec/2005/future-id-1-0"),
            new XmlValueExtractor_NodeValue())
        ),
        new PropertyControlLayout_RelativeToUp(SellerPartyReference),
        null, true, IsValuePropagatedToTradeSetLegs.False);
      // maturity follows instrumentId inside future and has no attributes. It is a combo box whose
      // items are set at run time by the instance class.
      Maturity = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "Maturity", "Future Maturity",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, future, "maturity",
            new XmlAttributeDefinition_None(), InstrumentId, new XmlValueExtractor_NodeValue())
        ),
        new PropertyControlLayout_RelativeToUp(InstrumentId), 
        IsValuePropagatedToTradeSetLegs.False);
      // swbPrice follows future in the XML and holds the currency and amount.
      swbPrice = new Property_WithoutControl_WithoutValue(this, "swbPrice",
        new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW_IN.DeltaCross, "swbPrice",
          future)));
      // No layout is passed here. It is assigned below, once PriceAmount exists.
      PriceCurrency = new Property_TextEdit_String(this, "PriceCurrency", "Price Currency",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swbPrice, "currency",
            new XmlValueExtractor_NodeValue())));
      // amount is written after currency inside swbPrice. The layout is assigned later, because it
      // depends on Quantity.
      PriceAmount = new Property_TextEdit_Decimal(this, "PriceAmount", "Future Price",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swbPrice, "amount", PriceCurrency,
            new XmlValueExtractor_NodeValue())));
      // In the XML, swbQuantity comes after swbPrice. On screen it sits below Maturity, ahead of
      // the price controls.
      Quantity = new Property_TextEdit_Integer(this, "Quantity", "Quantity",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_SW_IN.DeltaCross, "swbQuantity",
            swbPrice, new XmlValueExtractor_NodeValue())),
        new PropertyControlLayout_RelativeToUp(Maturity));
      // These layouts are set after construction because they refer to properties created later.
      // The resulting vertical order is Buyer, Seller, Future, Maturity, Quantity and Future
      // Price, with the currency control laid out against the price amount.
      PriceAmount.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(Quantity);
      PriceCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(PriceAmount);
		}
		#endregion
	}
 
	public class __EQ_SW_IN_DeltaCross_ : TypedExtensionInstance
	{
		public          __EQ_SW_IN_                  __EQ_SW_IN_;
		public          __EQ_SW_IN_DeltaCross              TypedExtension;
    public          __EQ_SW_IN_DeltaCross__BuyerPartyReference BuyerPartyReference;

    public __EQ_SW_IN_DeltaCross__SellerPartyReference SellerPartyReference;

    public __EQ_SW_IN_DeltaCross__InstrumentId InstrumentId;
    public __EQ_SW_IN_DeltaCross__Maturity Maturity;

    public __EQ_SW_IN_DeltaCross__PriceCurrency PriceCurrency;
    public __EQ_SW_IN_DeltaCross__PriceAmount PriceAmount;

    public __EQ_SW_IN_DeltaCross__Quantity Quantity;
    
    public bool Boolean;
    
    
		/// <summary>
		/// Builds one instance per valued property. The order matters only in that TypedExtension
		/// must be set before any property constructor reads its definition.
		/// </summary>
		public  __EQ_SW_IN_DeltaCross_(__EQ_SW_IN_ _eq_sw_in_) : base(_eq_sw_in_,_eq_sw_in_.RuleSet.__EQ_SW_IN_DeltaCross)
		{
			__EQ_SW_IN_					       = _eq_sw_in_;
			// The back-link on the parent lets the parent reach this instance through
			// _DeltaCross_. Delete clears it.
			__EQ_SW_IN_._DeltaCross_			       = this;
			TypedExtension					     = RuleSet.__EQ_SW_IN_DeltaCross;
      BuyerPartyReference            = new __EQ_SW_IN_DeltaCross__BuyerPartyReference(this);
      SellerPartyReference            = new __EQ_SW_IN_DeltaCross__SellerPartyReference(this);
      InstrumentId            = new __EQ_SW_IN_DeltaCross__InstrumentId(this);
      Maturity            = new __EQ_SW_IN_DeltaCross__Maturity(this);
      PriceCurrency            = new __EQ_SW_IN_DeltaCross__PriceCurrency(this);
      PriceAmount            = new __EQ_SW_IN_DeltaCross__PriceAmount(this);
      Quantity            = new __EQ_SW_IN_DeltaCross__Quantity(this);
    }
    
		#region DataMethods
		/// <summary>
		/// Each property instance is deleted before its reference is cleared, so each can drop its
		/// event subscriptions. The parent link and the base go last.
		/// </summary>
		public override void Delete()
		{
      BuyerPartyReference.Delete();
      BuyerPartyReference = null;
      SellerPartyReference.Delete();
      SellerPartyReference = null;
      InstrumentId.Delete();
      InstrumentId = null;
      Maturity.Delete();
      Maturity = null;
      PriceCurrency.Delete();
      PriceCurrency = null;
      PriceAmount.Delete();
      PriceAmount = null;
      Quantity.Delete();
      Quantity = null;
    	TypedExtension = null;
			__EQ_SW_IN_._DeltaCross_ = null;
      __EQ_SW_IN_ = null;
			base.Delete();
		}
		#endregion
	}

	public class __EQ_SW_IN_DeltaCross__BuyerPartyReference : TypedPropertyInstance_String
	{
		public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;
    private __EQ_SW__LEPayingEquityLegPerformance __EQ_SW__LEPayingEquityLegPerformance;

    public __EQ_SW_IN_DeltaCross__BuyerPartyReference(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_,_eq_sw_in_DeltaCross_.TypedExtension.BuyerPartyReference)
    {
      __EQ_SW_IN_DeltaCross_ = _eq_sw_in_DeltaCross_;
      __EQ_SW__LEPayingEquityLegPerformance = this.__EQ_SW_IN_DeltaCross_.__EQ_SW_IN_.__EQ_SW_.LEPayingEquityLegPerformance;
      // From here on, every change to the paying entity is copied into the buyer reference.
      __EQ_SW__LEPayingEquityLegPerformance.ValueChangedEvent += compute;
    }

    public override void Delete()
    {
      // Unsubscribes, so that a change on the swap no longer writes into a deleted instance.
      __EQ_SW__LEPayingEquityLegPerformance.ValueChangedEvent -= compute;


      __EQ_SW__LEPayingEquityLegPerformance = null;
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }

    /// <summary>
    /// Copies the paying entity's value unchanged. It runs on initialization and on every change of
    /// that entity.
    /// </summary>
    private void compute()
    {
      Value = __EQ_SW__LEPayingEquityLegPerformance.Value;
    }

    public override void InitializeValue()
    {
      compute();
    }

    /// <summary>
    /// The XML value is passed by reference to the document's legal-entity handling, which may
    /// rewrite it before it is stored.
    /// </summary>
    public override void ProcessXmlValue(ref string valueReadFromTheXML)
    {
      __EQ_SW_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
    }

    /// <summary>
    /// GUI input goes through the matching legal-entity handling, which may also rewrite it in
    /// place.
    /// </summary>
    public override void ProcessGuiValue(ref string valueReadFromTheGUI)
    {
      __EQ_SW_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
    }
  }
  public class __EQ_SW_IN_DeltaCross__SellerPartyReference : TypedPropertyInstance_String
  {
    public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;
    private __EQ_SW__LEReceivingEquityLegPerformance __EQ_SW__LEReceivingEquityLegPerformance;

    public __EQ_SW_IN_DeltaCross__SellerPartyReference(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_,_eq_sw_in_DeltaCross_.TypedExtension.SellerPartyReference)
    {
      __EQ_SW_IN_DeltaCross_ = _eq_sw_in_DeltaCross_;
      __EQ_SW__LEReceivingEquityLegPerformance = this.__EQ_SW_IN_DeltaCross_.__EQ_SW_IN_.__EQ_SW_.LEReceivingEquityLegPerformance;
      // The seller side mirrors the buyer: it follows the legal entity that receives the equity
      // leg performance.
      __EQ_SW__LEReceivingEquityLegPerformance.ValueChangedEvent += compute;
    }

    public override void Delete()
    {
      __EQ_SW__LEReceivingEquityLegPerformance.ValueChangedEvent -= compute;


      __EQ_SW__LEReceivingEquityLegPerformance = null;
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }

    public override void ProcessXmlValue(ref string valueReadFromTheXML)
    {
      __EQ_SW_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
    }

    public override void ProcessGuiValue(ref string valueReadFromTheGUI)
    {
      __EQ_SW_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
    }

    /// <summary>
    /// Copies the receiving entity's value as is.
    /// </summary>
    private void compute()
    {
      Value = __EQ_SW__LEReceivingEquityLegPerformance.Value;
    }

    public override void InitializeValue()
    {
      compute();
    }
  }

    public class __EQ_SW_IN_DeltaCross__InstrumentId : TypedPropertyInstance_String
	{		
		public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;
    private _MasterAgreementSelectingEQ__ReutersCode reutersCode;

    public __EQ_SW_IN_DeltaCross__InstrumentId(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_,_eq_sw_in_DeltaCross_.TypedExtension.InstrumentId)
    {
      __EQ_SW_IN_DeltaCross_    = _eq_sw_in_DeltaCross_;
      // Both InstrumentId and Maturity watch the same Reuters code on the master-agreement equity
      // selection.
      reutersCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
      // InitializeValue itself is the handler, so every code change rebuilds the instrument name.
      reutersCode.ValueChangedEvent += InitializeValue;
    }
    public override void Delete()
    {
      reutersCode.ValueChangedEvent -= InitializeValue;
      reutersCode = null;
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }
    
		public override void InitializeValue()
		{
      // The code is looked up in the Underlying table. For example, a row named "ABC" gives the
      // value "ABC FUTURE".
      UnderlyingRow row = DocumentTypeInstance.Equity.Underlying.FindByReutersCode(reutersCode.Value);
      Value = row.Name + " FUTURE";
    }
  }

  public class __EQ_SW_IN_DeltaCross__Maturity : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
  {
    public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;
    private _MasterAgreementSelectingEQ__ReutersCode reutersCode;
    
    public __EQ_SW_IN_DeltaCross__Maturity(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_,_eq_sw_in_DeltaCross_.TypedExtension.Maturity)
    {
      __EQ_SW_IN_DeltaCross_    = _eq_sw_in_DeltaCross_;
      reutersCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
      // A code change must refresh both the available maturities and the selected one.
      reutersCode.ValueChangedEvent += onReutersCodeChanged;
    }
    public override void Delete()
    {
      reutersCode.ValueChangedEvent -= onReutersCodeChanged;
      reutersCode = null;
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }

    private void onReutersCodeChanged()
    {
      // The item list is rebuilt first, because InitializeValue picks from the list that is
      // current at that moment.
      InitializeItemList();
      InitializeValue();
    }

    /// <summary>
    /// The code is looked up in the Index table, not in Underlying, and the maturities come from
    /// that index's future rows.
    /// </summary>
    public override void InitializeItemList()
    {
      IndexRow indexRow = DocumentTypeInstance.Equity.Index.FindByReutersCode(reutersCode.Value);

      var expiryDates = new List<string>();

      // Expiries are compared with the document's creation date, so only futures that have not yet
      // expired at creation are offered.
      DateTime creationDate = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate.Value;
      foreach (IndexFutureRow indexFutureRow in indexRow.GetIndexFutureRows())
      {
        // Expiry strings must be exactly yyyy-MM-dd, or ParseExact throws. Because the test is >=,
        // an expiry parsed as midnight on the creation day is kept only if the creation date has
        // no later time of day.
        if (DateTime.ParseExact(indexFutureRow.ExpiryDate, "yyyy-MM-dd", CultureInfo.InvariantCulture) >= creationDate)
        {
          expiryDates.Add(indexFutureRow.ExpiryDate);
        }
      }
      // The kept dates stay in the order the future rows are returned, and the original strings
      // are used as items.
      SetItemList(expiryDates.ToArray());
    }

    public override void InitializeValue()
    {
      // If no expiry is left, Value is not touched and keeps whatever it held before.
      if (GetItemList().Length > 0)
      {
        // Selects the first remaining expiry, in row order.
        Value = GetItemList()[0];
      }
    }
  }

  public class __EQ_SW_IN_DeltaCross__PriceCurrency : TypedPropertyInstance_String
  {
    public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;
    private __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency;

    public __EQ_SW_IN_DeltaCross__PriceCurrency(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_, _eq_sw_in_DeltaCross_.TypedExtension.PriceCurrency)
    {
      __EQ_SW_IN_DeltaCross_ = _eq_sw_in_DeltaCross_;
      __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency = __EQ_SW_IN_DeltaCross_.__EQ_SW_IN_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
      // Keeps the price currency equal to the currency of the return leg's initial net price.
      __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.ValueChangedEvent += compute;
    }

    public override void Delete()
    {
      __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.ValueChangedEvent -= compute;


      __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency = null;
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }

    private void compute()
    {
      // Copies the return leg currency unchanged, on initialization and on each change.
      Value = __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Value;
    }

    public override void InitializeValue()
    {
      compute();
    }
  }
  
  /// <summary>
  /// Has no derived value or subscription, so the amount comes only from the GUI or from loaded
  /// XML.
  /// </summary>
  public class __EQ_SW_IN_DeltaCross__PriceAmount : TypedPropertyInstance_Decimal
  {
    public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;

    public __EQ_SW_IN_DeltaCross__PriceAmount(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_,_eq_sw_in_DeltaCross_.TypedExtension.PriceAmount)
    {
      __EQ_SW_IN_DeltaCross_ = _eq_sw_in_DeltaCross_;
    }

    public override void Delete()
    {
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }
  }
  
  /// <summary>
  /// Like the price amount, the quantity has no derivation and is only entered or loaded.
  /// </summary>
  public class __EQ_SW_IN_DeltaCross__Quantity : TypedPropertyInstance_Integer
  {
    public __EQ_SW_IN_DeltaCross_ __EQ_SW_IN_DeltaCross_;

    public __EQ_SW_IN_DeltaCross__Quantity(__EQ_SW_IN_DeltaCross_ _eq_sw_in_DeltaCross_) : base(_eq_sw_in_DeltaCross_,_eq_sw_in_DeltaCross_.TypedExtension.Quantity)
    {
      __EQ_SW_IN_DeltaCross_ = _eq_sw_in_DeltaCross_;
    }

    public override void Delete()
    {
      __EQ_SW_IN_DeltaCross_ = null;
      base.Delete();
    }
  }
}
