/*
 * Ties the two periodMultiplier values of a dividend valuation date offset, one under the interim
 * valuation price and one under the final, to a shared equity payment offset, and maps them to
 * Swbml XML. The definition class at the end declares the XML nodes once per rule set, chaining
 * each node to a node built before it. The instance class creates one integer property instance
 * for each multiplier and binds it to those definitions. Both property instances copy the
 * EquityPaymentOffset value found up the parent chain whenever it changes, and a GUI edit of the
 * final multiplier is pushed into the interim one. Build must create the DividendValuationDates_
 * instance before this one, and Delete unwinds in reverse order.
 */
using System.Windows.Forms;
using log4net;
using Norrizo.MwAccess;
using Norrizo.MwAccess.TradeVariability;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Interim multiplier. Its definition is a Property_WithoutControl_Integer, so it shows no
	/// control; its value comes from the equity payment offset or from the final multiplier's GUI
	/// handler.
	/// </summary>
	public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier : TypedPropertyInstance_Integer
	{
		/// <summary>
		/// Back-reference to the owning relativeDateSequence instance, set in the constructor and
		/// cleared in Delete so the deleted property stops holding its owner.
		/// </summary>
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_;
		
		/// <summary>
		/// Shared source value, looked up once in the constructor. The final multiplier tracks the
		/// same object, so one change updates both.
		/// </summary>
		private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
		
		/// <summary>
		/// The base call reads the owner's TypedExtension, so the owner must set that field before
		/// creating this property, as its constructor does.
		/// </summary>
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier)
		{
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ = thisTypedExtension;
			
			// Walks up the chain of owning instances to reach the EquityPaymentOffset; a null link
			// anywhere on the way throws a NullReferenceException here.
			equityPaymentOffset = this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_.__EQ_SW_IN_ReturnTotal_PanAsia_2009_.__EQ_SW_IN_.__EQ_SW_.EquityPaymentOffset;
			
			// Subscribing only covers later changes; the current value is copied separately in
			// InitializeValue.
			equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
		}
	
		/// <summary>
		/// Detaches from the shared offset before dropping references. Without this the offset
		/// would still call the handler, which would then dereference the nulled field.
		/// </summary>
		public override void Delete()
		{
			// A fresh delegate for the same method and object compares equal to the one added in
			// the constructor, so this removes that subscription.
			equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
			equityPaymentOffset = null;
			
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ = null;
			
			base.Delete();
		}
		
		/// <summary>
		/// Example: if the equity payment offset changes to 2, this sets ValueInteger to 2 and
		/// overwrites any value the final multiplier's GUI handler wrote earlier.
		/// </summary>
		private void EquityPaymentOffset_ValueChangedEvent()
		{
			ValueInteger = equityPaymentOffset.ValueInteger;
		}
		
		/// <summary>
		/// Seeds the value from the current equity payment offset, because the event handler reacts
		/// only to changes made after subscription.
		/// </summary>
		public override void InitializeValue()
		{
			ValueInteger = equityPaymentOffset.ValueInteger;
		}
	}
	
	/// <summary>
	/// Final multiplier. It is bound to a Property_TextEdit_Integer definition, so the user can
	/// edit it. It follows the equity payment offset like the interim one and also forwards its own
	/// edits.
	/// </summary>
	public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier : TypedPropertyInstance_Integer
	{
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_;
		
		private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
		
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier)
		{
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ = thisTypedExtension;
			
			equityPaymentOffset = this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_.__EQ_SW_IN_ReturnTotal_PanAsia_2009_.__EQ_SW_IN_.__EQ_SW_.EquityPaymentOffset;
			
			equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
		}
	
		public override void Delete()
		{
			equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
			equityPaymentOffset = null;
			
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ = null;
			
			base.Delete();
		}
		
		private void EquityPaymentOffset_ValueChangedEvent()
		{
			ValueInteger = equityPaymentOffset.ValueInteger;
		}
		
		public override void InitializeValue()
		{
			ValueInteger = equityPaymentOffset.ValueInteger;
		}
		
		/// <summary>
		/// Runs on a GUI edit of this value and copies it to the interim multiplier, so both
		/// dateOffset nodes carry the same number. Typing 5 here sets the interim value to 5 as
		/// well, until the equity payment offset next changes and resets both.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			// Writes through the owner's field, so the interim property must still exist. The
			// owner's Delete removes this property before the interim one.
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_.valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier.ValueInteger = ValueInteger;
		}
	}
	
	/// <summary>
	/// Per-trade instance of the relativeDateSequence extension. It holds the definition and the
	/// two multiplier property instances, and it registers itself in its parent's
	/// _relativeDateSequence_ field for as long as it exists.
	/// </summary>
	public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_;
		
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence TypedExtension;
		
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier;
		
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier;
		
		/// <summary>
		/// The base call takes the definition from the parent's RuleSet, so the parent instance
		/// must already exist, which Build arranges.
		/// </summary>
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_(__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ theBaseTypedExtension) : base(theBaseTypedExtension, theBaseTypedExtension.RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence)
		{
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = theBaseTypedExtension;
			// Makes this instance reachable from the parent; Delete clears the same field.
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_._relativeDateSequence_ = this;
			
			// Must be set before the property instances below, because their base constructors
			// read their definitions from TypedExtension.
			TypedExtension = RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence;
			
			// Interim comes first because the final multiplier's GUI handler writes through this
			// field, so the field must be filled whenever the final one can be edited.
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier(this);
			
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence__valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier(this);
		}
	
		/// <summary>
		/// Tears down in reverse order of construction. The final multiplier goes first, since it
		/// writes into the interim one. Then the interim goes, then the links to the definition and
		/// the parent, then the base.
		/// </summary>
		public override void Delete()
		{
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier.Delete();
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier = null;
			
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier.Delete();
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier = null;
			
			TypedExtension = null;
			// Clears the parent's pointer to this instance before the parent reference itself is
			// dropped on the next line. In the reverse order the parent could no longer be
			// reached.
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_._relativeDateSequence_ = null;
			
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_ = null;
			
			base.Delete();
		}
	
		/// <summary>
		/// Creates the DividendValuationDates_ instance under the given parent, then this instance
		/// below it. Nothing is returned; callers reach the new objects through the parent fields.
		/// </summary>
		public static void Build(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ theParentOfTheTypedBaseExtension)
		{
			new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates_(theParentOfTheTypedBaseExtension);
			// Reads _DividendValuationDates_ from the parent and expects the previous line to have
			// filled it, so these two lines cannot swap.
			new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence_(theParentOfTheTypedBaseExtension._DividendValuationDates_);
		}
	}
	
	/// <summary>
	/// Rule-set definition of the relativeDateSequence extension, declaring the Swbml nodes for the
	/// interim and the final dividend valuation date offsets. Only the final periodMultiplier gets
	/// a text-edit control; all other fields are WithoutControl properties.
	/// </summary>
	public class __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
		
		/// <summary>
		/// The interim path has wrapper nodes for dividendValuationDates and relativeDateSequence.
		/// The final path has none, because its nodes attach directly under the
		/// dividendValuationDates token of the PanAsia 2009 definition.
		/// </summary>
		public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates; public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence; public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo; public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset; public Property_WithoutControl_Integer valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier; public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_period; public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dayType; public Property_WithoutControl_WithoutValue valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_businessDayConvention; public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo; public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset; public Property_TextEdit_Integer valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier; public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_period; public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dayType; public Property_WithoutControl_WithoutValue valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_businessDayConvention;
		
		/// <summary>
		/// The base call registers this extension under the parent DividendValuationDates
		/// definition with the node name relativeDateSequence, so that definition must already
		/// exist in the rule set.
		/// </summary>
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence(RuleSet dataStorage) : base(dataStorage, "EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence", dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates, "relativeDateSequence")
		{
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates = dataStorage.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
			// Back-link so the parent definition can reach this extension.
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates._relativeDateSequence = this;
			
			// Each property below is anchored to a property built earlier, either as the node it
			// is inserted into or as the sibling it follows, so these statements must keep their
			// order. This one places dividendValuationDates after the valuationTimeType node of
			// the BulletEquityNo interim valuation rules.
			valuationPriceInterim_valuationRules_dividendValuationDates = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules, "dividendValuationDates", RuleSet.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationTimeType)));
			
			
			// relativeDateSequence becomes the first child of the interim dividendValuationDates
			// node.
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates, "relativeDateSequence")));
			
			
			// dateRelativeTo carries a single href attribute with the value interimValuationDate;
			// the final path uses finalValuationDate instead.
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "interimValuationDate"))));
			
			
			// dateOffset follows dateRelativeTo within the sequence.
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence, "dateOffset", valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo)));
			
			// The integer is read from and written to the text of the periodMultiplier node. It
			// has no control and its propagation flag is False; the interim property instance sets
			// its value.
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier = new Property_WithoutControl_Integer(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
			
			// The remaining offset fields are fixed text: period D, then dayType ExchangeBusiness,
			// then businessDayConvention NotApplicable. Each is placed after the one before, so
			// the XML order is periodMultiplier, period, dayType, businessDayConvention.
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_period = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_period", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "period", "D", new XmlAttributeDefinition_None(), valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier)));
			
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dayType = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dayType", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "dayType", "ExchangeBusiness", new XmlAttributeDefinition_None(), valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_period)));
			
			valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_businessDayConvention", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), valuationPriceInterim_valuationRules_dividendValuationDates_relativeDateSequence_dayType)));
			
			// The final path starts directly under the dividendValuationDates token, with
			// dateRelativeTo inserted as its first child.
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "finalValuationDate"))));
			
			
			// dateOffset follows dateRelativeTo under the same token.
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN, "dateOffset", valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateRelativeTo)));
			
			// The only editable field: a text edit with the given caption, positioned by
			// PropertyControlLayout_RelativeToUp relative to the dividendValuationDates token.
			// Edits reach the interim property through the final instance's GUI handler.
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier = new Property_TextEdit_Integer(this, "valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier", "Xch.Bus.Days aft. Div.Val.Dat.", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW_IN_ReturnTotal_PanAsia_2009.dividendValuationDates_TOKEN), IsValuePropagatedToTradeSetLegs.False);
			
			// Same fixed period, dayType and businessDayConvention chain as the interim path,
			// anchored to this path's own dateOffset and periodMultiplier.
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_period = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_period", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "period", "D", new XmlAttributeDefinition_None(), valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset_periodMultiplier)));
			
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dayType = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dayType", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "dayType", "ExchangeBusiness", new XmlAttributeDefinition_None(), valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_period)));
			
			valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_businessDayConvention = new Property_WithoutControl_WithoutValue(this, "valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_businessDayConvention", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dateOffset, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), valuationPriceFinal_valuationRules_dividendValuationDates_relativeDateSequence_dayType)));
		}
	}
}
