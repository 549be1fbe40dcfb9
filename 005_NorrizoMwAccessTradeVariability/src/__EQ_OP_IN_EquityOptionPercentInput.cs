/*
 * Models the percent input of an index option in two layers: a definition that declares five
 * decimal fields with their SWBML nodes and layout, and a per-trade instance holding one typed
 * property per field. Editing the hedge level or the basis recomputes the implied level as their
 * sum. A change of implied level reprices the strike and the price per option from their
 * percentages through the shared __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel helper.
 * The strike and price-per-option percentages work both ways: a GUI edit of the percentage writes
 * the option's price, and a change of the option's price, heard through its ValueChangedEvent,
 * rewrites the percentage.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Percent input of an index option, the twin of __EQ_OP_SH_EquityOptionPercentInput: the
	/// hedge level (future price) and the basis give the implied level, of which the strike and
	/// the price per option are entered as percentages. Shared by the AEJ and JP index options.
	/// </summary>
	public class __EQ_OP_IN_EquityOptionPercentInput : ChildBaseSharedInfoExtension
	{
		/// <summary>
		/// Parent index option definition, taken from the RuleSet.
		/// </summary>
		public __EQ_OP_IN __EQ_OP_IN;

		public Property_TextEdit_Decimal HedgeLevel;
		public Property_TextEdit_Decimal Basis;
		public Property_TextEdit_Decimal ImpliedLevel;
		public Property_TextEdit_Decimal StrikePercentage;
		public Property_TextEdit_Decimal PricePerOptionPercentage;

		public __EQ_OP_IN_EquityOptionPercentInput(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_IN_EquityOptionPercentInput", ruleSet.__EQ_OP_IN, "EquityOptionPercentInput")
		{
			this.__EQ_OP_IN = ruleSet.__EQ_OP_IN;
			// The parent node and the layout of the first field come from the subscribing; the
			// nodes follow each other in this order.
			HedgeLevel = new Property_TextEdit_Decimal(this, "HedgeLevel", "Hedge Level",
				new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, null, "swbHedgeLevel", new XmlValueExtractor_NodeValue())), null,
				IsValuePropagatedToTradeSetLegs.False);
			// Each later field is placed after the sibling named in its adapter, so that sibling
			// must already be built; this is why the fields are created in this order.
			Basis = new Property_TextEdit_Decimal(this, "Basis", "Basis",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, "swbBasis", HedgeLevel, new XmlValueExtractor_NodeValue())),
				new PropertyControlLayout_RelativeToUp(HedgeLevel), IsValuePropagatedToTradeSetLegs.False);
			ImpliedLevel = new Property_TextEdit_Decimal(this, "ImpliedLevel", "Implied Level",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, "swbImpliedLevel", Basis, new XmlValueExtractor_NodeValue())),
				new PropertyControlLayout_RelativeToUp(Basis), null, true, IsValuePropagatedToTradeSetLegs.False);
			PricePerOptionPercentage = new Property_TextEdit_Decimal(this, "PricePerOptionPercentage", "Price per Option (%)",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, "swbPremiumPercentage", ImpliedLevel, new XmlValueExtractor_NodeValue())),
				new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
			// The mask shows group separators and between two and five decimal places, for example
			// 1,234.50 or 12.34567.
			PricePerOptionPercentage.DevExpressEditMask = "###,###,###,###,##0.00###";
			// The strike is built last because its node goes after swbPremiumPercentage, and the
			// adapter needs the PricePerOptionPercentage property to exist.
			StrikePercentage = new Property_TextEdit_Decimal(this, "StrikePercentage", "Strike (%)",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, "swbStrikePercentage", PricePerOptionPercentage, new XmlValueExtractor_NodeValue())),
				new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
			StrikePercentage.DevExpressEditMask = "###,###,###,###,##0.00###";
		}
	}

	public class __EQ_OP_IN_EquityOptionPercentInput_ : TypedExtensionInstance
	{
		/// <summary>
		/// Parent per-trade index option instance; its __EQ_OP_ gives the option whose strike and
		/// price the percentages follow.
		/// </summary>
		public __EQ_OP_IN_ __EQ_OP_IN_;
		/// <summary>
		/// The RuleSet definition whose properties each typed property below is built on.
		/// </summary>
		public __EQ_OP_IN_EquityOptionPercentInput TypedExtension;

		public __EQ_OP_IN_EquityOptionPercentInput__HedgeLevel HedgeLevel;
		public __EQ_OP_IN_EquityOptionPercentInput__Basis Basis;
		public __EQ_OP_IN_EquityOptionPercentInput__ImpliedLevel ImpliedLevel;
		public __EQ_OP_IN_EquityOptionPercentInput__StrikePercentage StrikePercentage;
		public __EQ_OP_IN_EquityOptionPercentInput__PricePerOptionPercentage PricePerOptionPercentage;

		/// <summary>The regional extension (JP or AEJ) that brings the percent input, as for shares.</summary>
		public IContributorOf__EQ_OP_IN_EquityOptionPercentInput_ _Contributor_
		{
			get { return __EQ_OP_IN_._ContributorOf__EQ_OP_EquityOptionPercentInput_; }
		}

		/// <summary>
		/// The order matters: __EQ_OP_IN_ and TypedExtension are set before the properties because
		/// each property's base reads TypedExtension, and the strike and price properties read
		/// __EQ_OP_IN_.__EQ_OP_ to subscribe to the option.
		/// </summary>
		public __EQ_OP_IN_EquityOptionPercentInput_(__EQ_OP_IN_ __eq_op_in_)
			: base(__eq_op_in_, __eq_op_in_.RuleSet.__EQ_OP_IN_EquityOptionPercentInput)
		{
			this.__EQ_OP_IN_ = __eq_op_in_;
			// Registers this instance on the parent so the parent can reach its percent input.
			this.__EQ_OP_IN_._EquityOptionPercentInput_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_IN_EquityOptionPercentInput;

			HedgeLevel = new __EQ_OP_IN_EquityOptionPercentInput__HedgeLevel(this);
			Basis = new __EQ_OP_IN_EquityOptionPercentInput__Basis(this);
			ImpliedLevel = new __EQ_OP_IN_EquityOptionPercentInput__ImpliedLevel(this);
			StrikePercentage = new __EQ_OP_IN_EquityOptionPercentInput__StrikePercentage(this);
			PricePerOptionPercentage = new __EQ_OP_IN_EquityOptionPercentInput__PricePerOptionPercentage(this);

			// The option itself reaches the percentages through its own view of them.
			__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_ = new __EQ_OP_EquityOptionPercentInput_(this);
		}

		public override void Delete()
		{
			// The option's view is disposed and unlinked first, before the properties it was built
			// on are deleted.
			__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_.Dispose();
			__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_ = null;
			// Deleting the strike and price percentages also unsubscribes them from the option's
			// price events.
			StrikePercentage.Delete();
			StrikePercentage = null;
			PricePerOptionPercentage.Delete();
			PricePerOptionPercentage = null;
			ImpliedLevel.Delete();
			ImpliedLevel = null;
			Basis.Delete();
			Basis = null;
			HedgeLevel.Delete();
			HedgeLevel = null;
			TypedExtension = null;
			__EQ_OP_IN_._EquityOptionPercentInput_ = null;
			__EQ_OP_IN_ = null;
			base.Delete();
		}

		/// <summary>The implied level is the hedge level plus the basis.</summary>
		public void ComputeImpliedLevel()
		{
			// Null hedge level clears the implied level; a missing basis counts as zero. For
			// example, hedge 25000 and basis 150 give 25150; hedge 25000 with no basis gives
			// 25000.
			decimal? hedgeLevel = HedgeLevel.ValueDecimal;
			if (hedgeLevel == null)
			{
				ImpliedLevel.ValueDecimal = null;
				return;
			}
			ImpliedLevel.ValueDecimal = hedgeLevel.Value + (Basis.ValueDecimal ?? 0m);
		}
	}

	public class __EQ_OP_IN_EquityOptionPercentInput__HedgeLevel : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_EquityOptionPercentInput_ __EQ_OP_IN_EquityOptionPercentInput_;

		public __EQ_OP_IN_EquityOptionPercentInput__HedgeLevel(__EQ_OP_IN_EquityOptionPercentInput_ __eq_op_in_equityOptionPercentInput_)
			: base(__eq_op_in_equityOptionPercentInput_, __eq_op_in_equityOptionPercentInput_.TypedExtension.HedgeLevel)
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = __eq_op_in_equityOptionPercentInput_;
		}

		public override void Delete()
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = null;
			base.Delete();
		}

		/// <summary>
		/// Any GUI edit of the hedge level refreshes the implied level at once.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_OP_IN_EquityOptionPercentInput_.ComputeImpliedLevel();
		}
	}

	public class __EQ_OP_IN_EquityOptionPercentInput__Basis : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_EquityOptionPercentInput_ __EQ_OP_IN_EquityOptionPercentInput_;

		public __EQ_OP_IN_EquityOptionPercentInput__Basis(__EQ_OP_IN_EquityOptionPercentInput_ __eq_op_in_equityOptionPercentInput_)
			: base(__eq_op_in_equityOptionPercentInput_, __eq_op_in_equityOptionPercentInput_.TypedExtension.Basis)
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = __eq_op_in_equityOptionPercentInput_;
		}

		public override void Delete()
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = null;
			base.Delete();
		}

		/// <summary>
		/// The basis feeds the same sum as the hedge level, so it triggers the same recomputation.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_OP_IN_EquityOptionPercentInput_.ComputeImpliedLevel();
		}
	}

	public class __EQ_OP_IN_EquityOptionPercentInput__ImpliedLevel : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_EquityOptionPercentInput_ __EQ_OP_IN_EquityOptionPercentInput_;

		/// <summary>
		/// Raised after the strike and price are repriced; listeners subscribe from outside this
		/// file.
		/// </summary>
		public event EventDelegate ValueChangedEvent;

		public __EQ_OP_IN_EquityOptionPercentInput__ImpliedLevel(__EQ_OP_IN_EquityOptionPercentInput_ __eq_op_in_equityOptionPercentInput_)
			: base(__eq_op_in_equityOptionPercentInput_, __eq_op_in_equityOptionPercentInput_.TypedExtension.ImpliedLevel)
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = __eq_op_in_equityOptionPercentInput_;
		}

		public override void Delete()
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = null;
			base.Delete();
		}

		/// <summary>
		/// A new implied level reprices the strike and the price per option from their
		/// percentages, then tells the listeners (the notional of the FX feature).
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			// The option instance is reached through the parent index option, not stored on this
			// property.
			__EQ_OP_ __eq_op_ = __EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_;
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(__EQ_OP_IN_EquityOptionPercentInput_.StrikePercentage, __eq_op_.StrikePrice, "OTC", true, false);
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(__EQ_OP_IN_EquityOptionPercentInput_.PricePerOptionPercentage, __eq_op_.PricePerOptionValue, "OTC", true, false);
			// The event is null when nobody has subscribed, so the check avoids a
			// NullReferenceException.
			if (ValueChangedEvent != null)
			{
				ValueChangedEvent();
			}
		}
	}

	public class __EQ_OP_IN_EquityOptionPercentInput__StrikePercentage : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_EquityOptionPercentInput_ __EQ_OP_IN_EquityOptionPercentInput_;
		/// <summary>
		/// The option's strike price; subscribing to its ValueChangedEvent keeps the percentage in
		/// step with it.
		/// </summary>
		private __EQ_OP__StrikePrice strikePrice;
		/// <summary>
		/// Shared by reference between both directions of the strike computation, the GUI edit and
		/// the Compute handler.
		/// </summary>
		private bool isMyProcessing;

		public __EQ_OP_IN_EquityOptionPercentInput__StrikePercentage(__EQ_OP_IN_EquityOptionPercentInput_ __eq_op_in_equityOptionPercentInput_)
			: base(__eq_op_in_equityOptionPercentInput_, __eq_op_in_equityOptionPercentInput_.TypedExtension.StrikePercentage)
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = __eq_op_in_equityOptionPercentInput_;
			strikePrice = __eq_op_in_equityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_.StrikePrice;
			// This subscription is removed in Delete, so a later strike change no longer calls
			// Compute on a deleted instance.
			strikePrice.ValueChangedEvent += Compute;
		}

		public override void Delete()
		{
			strikePrice.ValueChangedEvent -= Compute;
			strikePrice = null;
			this.__EQ_OP_IN_EquityOptionPercentInput_ = null;
			base.Delete();
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			// A GUI edit of the percentage goes from percent to price: the option's strike price
			// is written from this value.
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__NotPercentFromPercent(__EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_, ValueDecimal, strikePrice, null, ref isMyProcessing);
		}

		public void Compute()
		{
			// The opposite direction: the strike price just changed, so the percentage is derived
			// from it.
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__PercentageFromNotPercentage(__EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_, strikePrice.ValueDecimal, null, this, ref isMyProcessing);
		}

		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			// The raw text is passed by reference so the shared percentage adapter can rewrite it
			// in place; the XML path below does the same.
			PercentagePropertyAdapting.ProcessGuiValue(this, ref valueReadFromTheGUI);
		}

		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			PercentagePropertyAdapting.ProcessXmlValue(ref valueReadFromTheXML);
		}
	}

	public class __EQ_OP_IN_EquityOptionPercentInput__PricePerOptionPercentage : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_EquityOptionPercentInput_ __EQ_OP_IN_EquityOptionPercentInput_;
		/// <summary>
		/// The option's price per option, followed the same way as the strike price in the strike
		/// percentage property.
		/// </summary>
		private __EQ_OP__PricePerOptionValue pricePerOption;
		private bool isMyProcessing;

		/// <summary>Set by callers that write the price per option and keep the percentage.</summary>
		public bool PleaseDoNotComputePricePerOptionPercentage;

		public __EQ_OP_IN_EquityOptionPercentInput__PricePerOptionPercentage(__EQ_OP_IN_EquityOptionPercentInput_ __eq_op_in_equityOptionPercentInput_)
			: base(__eq_op_in_equityOptionPercentInput_, __eq_op_in_equityOptionPercentInput_.TypedExtension.PricePerOptionPercentage)
		{
			this.__EQ_OP_IN_EquityOptionPercentInput_ = __eq_op_in_equityOptionPercentInput_;
			pricePerOption = __eq_op_in_equityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_.PricePerOptionValue;
			// Removed again in Delete, as for the strike price.
			pricePerOption.ValueChangedEvent += Compute;
		}

		public override void Delete()
		{
			pricePerOption.ValueChangedEvent -= Compute;
			pricePerOption = null;
			this.__EQ_OP_IN_EquityOptionPercentInput_ = null;
			base.Delete();
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__NotPercentFromPercent(__EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_, ValueDecimal, pricePerOption, null, ref isMyProcessing);
		}

		public void Compute()
		{
			// A set flag makes a price change leave the percentage untouched.
			if (PleaseDoNotComputePricePerOptionPercentage)
			{
				return;
			}
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__PercentageFromNotPercentage(__EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_.__EQ_OP_._EquityOptionPercentInput_, pricePerOption.ValueDecimal, null, this, ref isMyProcessing);
		}

		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			PercentagePropertyAdapting.ProcessGuiValue(this, ref valueReadFromTheGUI);
		}

		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			PercentagePropertyAdapting.ProcessXmlValue(ref valueReadFromTheXML);
		}
	}
}
