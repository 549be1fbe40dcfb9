/*
 * Defines the document-type extensions for the triple combinations __EQ_SW_IN_AM, __EQ_SW_IN_EU
 * and __EQ_SW_IN_JP, along with their year children. Each one is a RuleSet-level definition class
 * paired with a per-document instance class whose name ends in an underscore. Definitions register
 * themselves on their parent definitions and hold property definitions. Instances link to the
 * matching pairwise instances, own property instances and reach their definition through
 * TypedExtension. Static Build methods create an instance chain from the root downward for a
 * _MasterAgreementSelectingTail_, and Delete methods clear back-pointers and remove that chain in
 * reverse order. The EU level and the JP 2009 level derive an IsReturnTotal flag from the swap
 * return leg's return type, and the EU level adds two mutually exclusive annex fallback checkboxes
 * mapped to Swbml.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	//
	// Document Type __EQ_SW_IN_AM
	//

	public class __EQ_SW_IN_AM_ : TypedExtensionInstance
	{
		/// <summary>
		/// Pairwise instances that this triple joins. The constructor sets each pair's back-pointer
		/// (_AM_, _SW_, _IN_) to this object, so both directions can be navigated until Delete
		/// clears them.
		/// </summary>
		public __EQ_SW_IN_ __EQ_SW_IN_;
		public __EQ_IN_AM_ __EQ_IN_AM_;
		public __EQ_AM_SW_ __EQ_AM_SW_;

		/// <summary>
		/// Definition taken from the RuleSet; it is the same object that is passed to the base
		/// constructor.
		/// </summary>
		public __EQ_SW_IN_AM TypedExtension;
		public __EQ_SW_IN_AM_2004_ _2004_;
		public __EQ_SW_IN_AM_2009_ _2009_;

		/// <summary>
		/// The first pair supplies the RuleSet and serves as the base owner. All three arguments
		/// must already exist, because each one's back-pointer field is written immediately.
		/// </summary>
		public __EQ_SW_IN_AM_(__EQ_SW_IN_ __eq_op_sh, __EQ_IN_AM_ __eq_sh_am, __EQ_AM_SW_ __eq_am_op)
		  : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_SW_IN_AM)
		{
			this.__EQ_SW_IN_ = __eq_op_sh;
			__EQ_SW_IN_._AM_ = this;

			this.__EQ_IN_AM_ = __eq_sh_am;
			this.__EQ_IN_AM_._SW_ = this;

			this.__EQ_AM_SW_ = __eq_am_op;
			this.__EQ_AM_SW_._IN_ = this;

			this.TypedExtension = this.RuleSet.__EQ_SW_IN_AM;
		}


		/// <summary>
		/// Builds the instance chain from the root down: ___, then __EQ_, then the three
		/// single-code instances, then the three pairs, and finally this triple. Each later call
		/// reads fields that earlier constructors stored on their arguments; for example,
		/// _EQ_._SW_._IN_ is the __EQ_SW_IN_ created two lines earlier. Reordering these calls
		/// would pass null or outdated references forward.
		/// </summary>
		new public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new Norrizo.MwAccess.TradeVariability.__EQ_(_mast_.___);
			new __EQ_SW_(_mast_.___._EQ_);
			new __EQ_IN_(_mast_.___._EQ_);
			new __EQ_AM_(_mast_.___._EQ_);

			// The pairs form a cycle, SW-IN, IN-AM and AM-SW, so in these three calls each
			// single-code instance is the first argument of one pair.
			new __EQ_SW_IN_(_mast_.___._EQ_._SW_, _mast_.___._EQ_._IN_);
			new __EQ_IN_AM_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._AM_);
			new __EQ_AM_SW_(_mast_.___._EQ_._AM_, _mast_.___._EQ_._SW_);

			new Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_AM_(_mast_.___._EQ_._SW_._IN_, _mast_.___._EQ_._IN_._AM_, _mast_.___._EQ_._AM_._SW_);
		}


		/// <summary>
		/// Removes this triple first and then everything that Build created, in exact reverse
		/// order.
		/// </summary>
		public override void Delete()
		{
			// The tail is captured before anything else, through the AM-SW pair, because that
			// reference is nulled a few lines below and the path would no longer be reachable.
			_MasterAgreementSelectingTail_ thisMasterAgreementSelectingTail = this.__EQ_AM_SW_.__EQ_AM_.__EQ.__._MasterAgreementSelectingTail_;

			// Each back-pointer is cleared before its forward reference, because the forward
			// reference is the only way this method can reach the pair.
			this.__EQ_AM_SW_._IN_ = null;
			this.__EQ_AM_SW_ = null;
			
			this.__EQ_IN_AM_._SW_ = null;
			this.__EQ_IN_AM_ = null;
			
			this.__EQ_SW_IN_._AM_ = null;
			this.__EQ_SW_IN_ = null;

			this.TypedExtension = null;

			// Base deletion runs after the links are cleared and before the lower levels are
			// removed.
			base.Delete();

			// Lower levels are removed in reverse Build order: the pairs AM-SW, IN-AM and SW-IN,
			// then the single-code instances, then __EQ_, and finally ___. These paths start from
			// the captured tail because this object's own fields are already null.
			thisMasterAgreementSelectingTail.___._EQ_._AM_._SW_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._IN_._AM_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._SW_._IN_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._AM_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._IN_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._SW_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_.Delete();
			thisMasterAgreementSelectingTail.___.Delete();
		}
	}



	//
	// Document Type __EQ_SW_IN_AM_2004
	//

	public class __EQ_SW_IN_AM_2004 : MonoInheritingModeDocumentTypeExtension
	{
		/// <summary>
		/// Parent definition. The constructor stores this object in its _2004 field so the parent
		/// can reach its year child.
		/// </summary>
		public __EQ_SW_IN_AM __EQ_SW_IN_AM;

		/// <summary>
		/// Definition of a hidden boolean named initialized, which is not propagated to trade set
		/// legs.
		/// </summary>
		public Property_WithoutControl_Boolean initialized;

		/// <summary>
		/// Registers under __EQ_SW_IN_AM with the code 2004, so the RuleSet's __EQ_SW_IN_AM must
		/// already be constructed.
		/// </summary>
		public __EQ_SW_IN_AM_2004(RuleSet dataStorage)
		  : base(dataStorage, "EQ_SW_IN_AM_2004", dataStorage.__EQ_SW_IN_AM, "2004")
		{
			this.__EQ_SW_IN_AM = dataStorage.__EQ_SW_IN_AM;
			this.__EQ_SW_IN_AM._2004 = this;

			initialized = new Property_WithoutControl_Boolean(
				this,
				"initialized",
				null,
				IsValuePropagatedToTradeSetLegs.False
			);
		}
	}



	/// <summary>
	/// Per-document 2004 instance, placed over an existing __EQ_SW_IN_AM_ instance.
	/// </summary>
	public class __EQ_SW_IN_AM_2004_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_AM_ __EQ_SW_IN_AM_;

		public __EQ_SW_IN_AM_2004 TypedExtension;

		public __EQ_SW_IN_AM_2004__initialized initialized;

		/// <summary>
		/// Sets the parent's _2004_ back-pointer, then TypedExtension, then the initialized
		/// instance. That instance's base constructor reads TypedExtension.initialized, so
		/// TypedExtension has to be assigned first.
		/// </summary>
		public __EQ_SW_IN_AM_2004_(__EQ_SW_IN_AM_ __eq_op_sh_eu_)
		  : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_IN_AM_2004)
		{
			this.__EQ_SW_IN_AM_ = __eq_op_sh_eu_;
			this.__EQ_SW_IN_AM_._2004_ = this;

			this.TypedExtension = this.RuleSet.__EQ_SW_IN_AM_2004;

			initialized = new __EQ_SW_IN_AM_2004__initialized(this);
		}


		/// <summary>
		/// Builds the whole parent chain, then attaches to the triple stored at
		/// _EQ_._SW_._IN_._AM_, the slot that the triple constructor filled.
		/// </summary>
		new public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_AM_.Build(_mast_);
			new Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_AM_2004_(_mast_.___._EQ_._SW_._IN_._AM_);
		}


		/// <summary>
		/// Removes the property instance, unlinks from the parent, runs base deletion, and then
		/// deletes the parent triple, whose own Delete removes the rest of the chain.
		/// </summary>
		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			this.TypedExtension = null;

			// Captured before __EQ_SW_IN_AM_ is nulled, because the path starts from that field.
			var _MasterAgreementSelectingTail_ = this.__EQ_SW_IN_AM_.__EQ_AM_SW_.__EQ_AM_.__EQ.__._MasterAgreementSelectingTail_;

			this.__EQ_SW_IN_AM_._2004_ = null;
			this.__EQ_SW_IN_AM_ = null;

			base.Delete();

			// The AM-SW pair's _IN_ field holds the triple instance, because the triple
			// constructor stored itself there.
			_MasterAgreementSelectingTail_.___._EQ_._AM_._SW_._IN_.Delete();
		}
	}



	public class __EQ_SW_IN_AM_2004__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_AM_2004_ __EQ_SW_IN_AM_2004_;

		public __EQ_SW_IN_AM_2004__initialized(__EQ_SW_IN_AM_2004_ __eq_op_sh_eu_2004_)
		  : base(__eq_op_sh_eu_2004_, __eq_op_sh_eu_2004_.TypedExtension.initialized)
		{
			this.__EQ_SW_IN_AM_2004_ = __eq_op_sh_eu_2004_;
		}


		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2004_ = null;
			base.Delete();
		}


		/// <summary>
		/// Empty override, so initialization computes no value for this flag here.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}



	//
	// Document Type __EQ_SW_IN_EU
	//

	public class __EQ_SW_IN_EU : MultiInheritingModeDocumentTypeExtension
	{
		/// <summary>
		/// Parent definitions. The constructor sets their _EU, _SW and _IN fields to this
		/// definition.
		/// </summary>
		public __EQ_SW_IN __EQ_SW_IN;
		public __EQ_IN_EU __EQ_IN_EU;
		public __EQ_EU_SW __EQ_EU_SW;

		/// <summary>
		/// Hidden flag whose per-document value is derived from the return leg by
		/// __EQ_SW_IN_EU__IsReturnTotal.
		/// </summary>
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_CheckBox ComponentSecurityIndexAnnexFallback;
		public Property_CheckBox MultipleExchangeIndexAnnexFallback;

		/// <summary>
		/// _2007 is filled by the __EQ_SW_IN_EU_2007 constructor, not by this class.
		/// </summary>
		public __EQ_SW_IN_EU_2007 _2007;
		public __EQ_SW_IN_EU_2009 _2009;
		public __EQ_SW_IN_EU_ReturnTotal _ReturnTotal;

		/// <summary>
		/// Registered as a multi-inheriting extension under three parents, each paired with the
		/// code that parent lacks: __EQ_SW_IN gets EU, __EQ_IN_EU gets SW and __EQ_EU_SW gets IN.
		/// All three routes therefore name the same SW-IN-EU combination.
		/// </summary>
		public __EQ_SW_IN_EU(RuleSet dataStorage)
		  : base(dataStorage, "EQ_SW_IN_EU",  new MultiInheritedDocumentTypeExtensionIdentification[]
			  {
				  new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW_IN, "EU"),
				  new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_EU, "SW"),
				  new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_SW, "IN")
			  }
			)
		{
			this.__EQ_SW_IN = dataStorage.__EQ_SW_IN;
			this.__EQ_SW_IN._EU = this;

			this.__EQ_IN_EU = dataStorage.__EQ_IN_EU;
			this.__EQ_IN_EU._SW = this;

			this.__EQ_EU_SW = dataStorage.__EQ_EU_SW;
			this.__EQ_EU_SW._IN = this;

			IsReturnTotal = new Property_WithoutControl_Boolean(
				this, 
				"IsReturnTotal", 
				null, 
				IsValuePropagatedToTradeSetLegs.False
			);

			// Checkbox placed top-left on the __EQ._SW additional-details tab. Its adapter targets
			// the Swbml document type with the element name componentSecurityIndexAnnexFallback
			// and the text true, placed under the node held in equitySwapTransactionSupplement,
			// with no attribute definition.
			ComponentSecurityIndexAnnexFallback = new Property_CheckBox(
				this,
				"ComponentSecurityIndexAnnexFallback",
				"Component Sec. Index Annex",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AppendAsLast(
						TypeOfXmlDocument.Swbml,
						this.RuleSet._MasterAgreementSelectingEQ_SW.equitySwapTransactionSupplement,
						"componentSecurityIndexAnnexFallback",
						"true",
						new XmlAttributeDefinition_None(),
						new XmlValueExtractor_ThereNotThere()
					)

				),
				new PropertyControlLayout_TopLeft(RuleSet.__EQ._SW._tab__AdditionalDetails),
				IsValuePropagatedToTradeSetLegs.False
			);

			// Uses the same XML setup with the element multipleExchangeIndexAnnexFallback. Its
			// layout is positioned relative to the component-security checkbox, so that checkbox
			// must be created first.
			MultipleExchangeIndexAnnexFallback = new Property_CheckBox(
				this,
				"MultipleExchangeIndexAnnexFallback",
				"Multiple Exch. Index Annex",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AppendAsLast(
						TypeOfXmlDocument.Swbml,
						this.RuleSet._MasterAgreementSelectingEQ_SW.equitySwapTransactionSupplement,
						"multipleExchangeIndexAnnexFallback",
						"true",
						new XmlAttributeDefinition_None(),
						new XmlValueExtractor_ThereNotThere()
					)
				),
				new PropertyControlLayout_RelativeToUp(ComponentSecurityIndexAnnexFallback),
				IsValuePropagatedToTradeSetLegs.False
			);
		}
	}


	/// <summary>
	/// Per-document SW-IN-EU instance. It ties the three pairwise instances together and owns three
	/// property instances.
	/// </summary>
	public class __EQ_SW_IN_EU_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_ __EQ_SW_IN_;
		public __EQ_IN_EU_ __EQ_IN_EU_;
		public __EQ_EU_SW_ __EQ_EU_SW_;

		public __EQ_SW_IN_EU TypedExtension;

		public __EQ_SW_IN_EU__IsReturnTotal IsReturnTotal;
		public __EQ_SW_IN_EU__ComponentSecurityIndexAnnexFallback ComponentSecurityIndexAnnexFallback;
		public __EQ_SW_IN_EU__MultipleExchangeIndexAnnexFallback MultipleExchangeIndexAnnexFallback;

		public __EQ_SW_IN_EU_2007_ _2007_;
		public __EQ_SW_IN_EU_2009_ _2009_;
		public __EQ_SW_IN_EU_ReturnTotal_ _ReturnTotal_;


		/// <summary>
		/// Order matters here: the back-pointers and TypedExtension are set before the property
		/// instances. Their base constructors read TypedExtension, and IsReturnTotal also walks
		/// __EQ_SW_IN_.__EQ_SW_ to reach the return leg.
		/// </summary>
		public __EQ_SW_IN_EU_(
			__EQ_SW_IN_ __eq_sw_in_,
			__EQ_IN_EU_ __eq_in_eu_,
			__EQ_EU_SW_ __eq_eu_sw_
		)
			: base(__eq_sw_in_, __eq_sw_in_.RuleSet.__EQ_SW_IN_EU)
		{
			this.__EQ_SW_IN_ = __eq_sw_in_;
			this.__EQ_SW_IN_._EU_ = this;

			this.__EQ_IN_EU_ = __eq_in_eu_;
			this.__EQ_IN_EU_._SW_ = this;

			this.__EQ_EU_SW_ = __eq_eu_sw_;
			this.__EQ_EU_SW_._IN_ = this;

			this.TypedExtension = this.RuleSet.__EQ_SW_IN_EU;

			IsReturnTotal = new __EQ_SW_IN_EU__IsReturnTotal(this);
			ComponentSecurityIndexAnnexFallback = new __EQ_SW_IN_EU__ComponentSecurityIndexAnnexFallback(this);
			MultipleExchangeIndexAnnexFallback = new __EQ_SW_IN_EU__MultipleExchangeIndexAnnexFallback(this);
		}


		/// <summary>
		/// Builds the same chain as the AM variant with EU in place of AM: root, __EQ_, the
		/// single-code instances, the pairs SW-IN, IN-EU and EU-SW, and then this triple.
		/// </summary>
		new public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new Norrizo.MwAccess.TradeVariability.__EQ_(_mast_.___);
			new __EQ_SW_(_mast_.___._EQ_);
			new __EQ_IN_(_mast_.___._EQ_);
			new __EQ_EU_(_mast_.___._EQ_);

			new __EQ_SW_IN_(_mast_.___._EQ_._SW_, _mast_.___._EQ_._IN_);
			new __EQ_IN_EU_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._EU_);
			new __EQ_EU_SW_(_mast_.___._EQ_._EU_, _mast_.___._EQ_._SW_);

			new __EQ_SW_IN_EU_(_mast_.___._EQ_._SW_._IN_, _mast_.___._EQ_._IN_._EU_, _mast_.___._EQ_._EU_._SW_);
		}


		/// <summary>
		/// Property instances are deleted first, while IsReturnTotal can still unsubscribe from the
		/// return leg. Next the links are cleared, then base deletion runs, and then the lower
		/// levels are removed in reverse Build order.
		/// </summary>
		public override void Delete()
		{
			// Captured before __EQ_EU_SW_ is nulled, because the path starts from that field.
			_MasterAgreementSelectingTail_ thisMasterAgreementSelectingTail = this.__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;

			IsReturnTotal.Delete();
			IsReturnTotal = null;

			ComponentSecurityIndexAnnexFallback.Delete();
			ComponentSecurityIndexAnnexFallback = null;

			MultipleExchangeIndexAnnexFallback.Delete();
			MultipleExchangeIndexAnnexFallback = null;

			this.TypedExtension = null;

			this.__EQ_EU_SW_._IN_ = null;
			this.__EQ_EU_SW_ = null;

			this.__EQ_IN_EU_._SW_ = null;
			this.__EQ_IN_EU_ = null;

			this.__EQ_SW_IN_._EU_ = null;
			this.__EQ_SW_IN_ = null;

			base.Delete();

			thisMasterAgreementSelectingTail.___._EQ_._EU_._SW_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._IN_._EU_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._SW_._IN_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._EU_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._IN_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_._SW_.Delete();
			thisMasterAgreementSelectingTail.___._EQ_.Delete();
			thisMasterAgreementSelectingTail.___.Delete();
		}
	}



	/// <summary>
	/// Keeps a boolean in step with the swap return leg's return type: it is true when that value
	/// equals Total and false for any other value.
	/// </summary>
	public class __EQ_SW_IN_EU__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_EU_ __EQ_SW_IN_EU_;

		/// <summary>
		/// Kept so that Delete unsubscribes from the same object this instance subscribed to.
		/// </summary>
		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;
		

		public __EQ_SW_IN_EU__IsReturnTotal(__EQ_SW_IN_EU_ __eq_sw_in_eu_) 
			: base(__eq_sw_in_eu_, __eq_sw_in_eu_.TypedExtension.IsReturnTotal)
		{
			this.__EQ_SW_IN_EU_ = __eq_sw_in_eu_;

			// Reaches the return leg through the SW-IN pair and then __EQ_SW_, so both must exist
			// when this constructor runs.
			returnLeg_return_ReturnType = this.__EQ_SW_IN_EU_.__EQ_SW_IN_.__EQ_SW_.returnLeg_return_ReturnType;
			returnLeg_return_ReturnType.ValueChangedEvent += ReturnLeg_return_ReturnType_ValueChangedEvent;
		}


		/// <summary>
		/// Unsubscribes before dropping the reference; otherwise the return leg would keep calling
		/// a handler on a deleted instance.
		/// </summary>
		public override void Delete()
		{
			returnLeg_return_ReturnType.ValueChangedEvent -= ReturnLeg_return_ReturnType_ValueChangedEvent;
			returnLeg_return_ReturnType = null;

			this.__EQ_SW_IN_EU_ = null;

			base.Delete();
		}


		private bool getValue()
		{
			return returnLeg_return_ReturnType.Value == "Total";
		}

		/// <summary>
		/// Recomputes the flag on every change of the return type instead of storing it separately.
		/// </summary>
		private void ReturnLeg_return_ReturnType_ValueChangedEvent()
		{
			this.ValueBoolean = getValue();
		}


		/// <summary>
		/// Both the normal initialization path and the loading path derive the value from the
		/// return leg in the same way.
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
		/// Creates the ReturnTotal child instance for this owner. ResetTypedVariables later reaches
		/// that child through the owner's _ReturnTotal_ field.
		/// </summary>
		public override void SetTypedVariables()
		{
			new __EQ_SW_IN_EU_ReturnTotal_(this.__EQ_SW_IN_EU_);
		}


		/// <summary>
		/// Deletes the child through the owner's field; the selected-extension code argument is not
		/// read here.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_IN_EU_._ReturnTotal_.Delete();
		}
	}



	/// <summary>
	/// Checkbox kept mutually exclusive with the multiple-exchange fallback when it is changed in
	/// the GUI.
	/// </summary>
	public class __EQ_SW_IN_EU__ComponentSecurityIndexAnnexFallback : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_EU_ __EQ_SW_IN_EU_;

		/// <summary>
		/// Raised by the sibling while it forces this checkbox off, so that this object's handler
		/// skips its own logic.
		/// </summary>
		internal bool DoNotTriggerValueChangedEvent;

		public __EQ_SW_IN_EU__ComponentSecurityIndexAnnexFallback(__EQ_SW_IN_EU_ __eq_sw_in_eu_) : base(__eq_sw_in_eu_, __eq_sw_in_eu_.TypedExtension.ComponentSecurityIndexAnnexFallback)
		{
			this.__EQ_SW_IN_EU_ = __eq_sw_in_eu_;
		}


		public override void Delete()
		{
			this.__EQ_SW_IN_EU_ = null;

			base.Delete();
		}


		/// <summary>
		/// When this value is true, the sibling is set to false with its guard raised and then
		/// lowered, so the sibling's handler returns at once instead of reacting. Turning this
		/// checkbox off leaves the sibling unchanged.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			if (this.DoNotTriggerValueChangedEvent)
			{
				return;
			}

			// Both operands read this same checkbox's value, so the branch runs whenever this
			// checkbox is true.
			if (ValueBoolean && this.__EQ_SW_IN_EU_.ComponentSecurityIndexAnnexFallback.ValueBoolean)
			{
				// The guard is raised only around the assignment and lowered immediately, so later
				// real GUI edits of the sibling are still handled.
				this.__EQ_SW_IN_EU_.MultipleExchangeIndexAnnexFallback.DoNotTriggerValueChangedEvent = true;
				this.__EQ_SW_IN_EU_.MultipleExchangeIndexAnnexFallback.ValueBoolean = false;
				this.__EQ_SW_IN_EU_.MultipleExchangeIndexAnnexFallback.DoNotTriggerValueChangedEvent = false;

			}
		}
	}



	/// <summary>
	/// Mirror of the component-security checkbox, with the roles of the two checkboxes swapped.
	/// </summary>
	public class __EQ_SW_IN_EU__MultipleExchangeIndexAnnexFallback : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_EU_ __EQ_SW_IN_EU_;

		internal bool DoNotTriggerValueChangedEvent;

		public __EQ_SW_IN_EU__MultipleExchangeIndexAnnexFallback(__EQ_SW_IN_EU_ __eq_sw_in_eu_) : base(__eq_sw_in_eu_, __eq_sw_in_eu_.TypedExtension.MultipleExchangeIndexAnnexFallback)
		{
			this.__EQ_SW_IN_EU_ = __eq_sw_in_eu_;
		}


		public override void Delete()
		{
			this.__EQ_SW_IN_EU_ = null;

			base.Delete();
		}


		public override void ValueChanged_OccuringInTheGui()
		{
			if (this.DoNotTriggerValueChangedEvent)
			{
				return;
			}
			
			// Runs only when both checkboxes are true. For example, if component is on and this
			// one is then ticked, component is cleared and only this one stays set.
			if (ValueBoolean && this.__EQ_SW_IN_EU_.ComponentSecurityIndexAnnexFallback.ValueBoolean)
			{
				this.__EQ_SW_IN_EU_.ComponentSecurityIndexAnnexFallback.DoNotTriggerValueChangedEvent = true;
				this.__EQ_SW_IN_EU_.ComponentSecurityIndexAnnexFallback.ValueBoolean = false;
				this.__EQ_SW_IN_EU_.ComponentSecurityIndexAnnexFallback.DoNotTriggerValueChangedEvent = false;
			}
		}
	}



	//
	// Document Type __EQ_SW_IN_EU_2007
	//

	public class __EQ_SW_IN_EU_2007 : MonoInheritingModeDocumentTypeExtension
	{
		/// <summary>
		/// Parent definition. The constructor stores this object in its _2007 field.
		/// </summary>
		public __EQ_SW_IN_EU __EQ_SW_IN_EU;

		public Property_WithoutControl_Boolean initialized;

		/// <summary>
		/// Registered under __EQ_SW_IN_EU with the code 2007.
		/// </summary>
		public __EQ_SW_IN_EU_2007(RuleSet dataStorage)
		  : base(dataStorage, "EQ_SW_IN_EU_2007", dataStorage.__EQ_SW_IN_EU, "2007")
		{
			this.__EQ_SW_IN_EU = dataStorage.__EQ_SW_IN_EU;
			this.__EQ_SW_IN_EU._2007 = this;

			initialized = new Property_WithoutControl_Boolean(
				this,
				"initialized",
				null,
				IsValuePropagatedToTradeSetLegs.False
			);
		}
	}



	/// <summary>
	/// Per-document 2007 instance over an existing SW-IN-EU instance.
	/// </summary>
	public class __EQ_SW_IN_EU_2007_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_EU_ __EQ_SW_IN_EU_;

		public __EQ_SW_IN_EU_2007 TypedExtension;

		public __EQ_SW_IN_EU_2007__initialized initialized;

		/// <summary>
		/// TypedExtension is assigned before initialized because that property's base constructor
		/// reads TypedExtension.initialized.
		/// </summary>
		public __EQ_SW_IN_EU_2007_(__EQ_SW_IN_EU_ __eq_op_sh_eu_)
		  : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_IN_EU_2007)
		{
			this.__EQ_SW_IN_EU_ = __eq_op_sh_eu_;
			this.__EQ_SW_IN_EU_._2007_ = this;

			this.TypedExtension = this.RuleSet.__EQ_SW_IN_EU_2007;

			initialized = new __EQ_SW_IN_EU_2007__initialized(this);
		}


		/// <summary>
		/// Builds the full SW-IN-EU chain, then attaches this child at _EQ_._SW_._IN_._EU_.
		/// </summary>
		new public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_EU_.Build(_mast_);
			new Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_EU_2007_(_mast_.___._EQ_._SW_._IN_._EU_);
		}


		/// <summary>
		/// Removes the property instance, unlinks from the parent, runs base deletion, and then
		/// hands the rest of the removal to the parent triple.
		/// </summary>
		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			this.TypedExtension = null;

			// Captured before __EQ_SW_IN_EU_ is nulled, because the path starts from that field.
			var _MasterAgreementSelectingTail_ = this.__EQ_SW_IN_EU_.__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;

			this.__EQ_SW_IN_EU_._2007_ = null;
			this.__EQ_SW_IN_EU_ = null;

			base.Delete();

			// The EU-SW pair's _IN_ field holds the SW-IN-EU instance, whose Delete removes the
			// rest of the chain.
			_MasterAgreementSelectingTail_.___._EQ_._EU_._SW_._IN_.Delete();
		}
	}



	public class __EQ_SW_IN_EU_2007__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_EU_2007_ __EQ_SW_IN_EU_2007_;

		public __EQ_SW_IN_EU_2007__initialized(__EQ_SW_IN_EU_2007_ __eq_op_sh_eu_2007_)
		  : base(__eq_op_sh_eu_2007_, __eq_op_sh_eu_2007_.TypedExtension.initialized)
		{
			this.__EQ_SW_IN_EU_2007_ = __eq_op_sh_eu_2007_;
		}


		public override void Delete()
		{
			this.__EQ_SW_IN_EU_2007_ = null;
			base.Delete();
		}


		/// <summary>
		/// Empty override, so initialization computes no value for this flag here.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}



	//
	// Document Type __EQ_SW_IN_JP
	//

	public class __EQ_SW_IN_JP : MultiInheritingModeDocumentTypeExtension
	{
		/// <summary>
		/// Parent definitions. The constructor sets their _JP, _SW and _IN fields to this
		/// definition.
		/// </summary>
		public __EQ_SW_IN __EQ_SW_IN;
		public __EQ_IN_JP __EQ_IN_JP;
		public __EQ_JP_SW __EQ_JP_SW;

		public __EQ_SW_IN_JP_2009 _2009;

		/// <summary>
		/// Registered under three parents with the code each one lacks: JP under __EQ_SW_IN, SW
		/// under __EQ_IN_JP and IN under __EQ_JP_SW. Unlike the EU variant, it defines no
		/// properties at this level.
		/// </summary>
		public __EQ_SW_IN_JP(RuleSet ruleSet)
		  : base(ruleSet, "EQ_SW_IN_JP", new MultiInheritedDocumentTypeExtensionIdentification[]
			  {
				  new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SW_IN, "JP"),
				  new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_JP, "SW"),
				  new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_SW, "IN")
			  }
			)
		{
			this.__EQ_SW_IN = ruleSet.__EQ_SW_IN;
			this.__EQ_SW_IN._JP = this;

			this.__EQ_IN_JP = ruleSet.__EQ_IN_JP;
			this.__EQ_IN_JP._SW = this;

			this.__EQ_JP_SW = ruleSet.__EQ_JP_SW;
			this.__EQ_JP_SW._IN = this;
		}
	}



	/// <summary>
	/// Per-document SW-IN-JP instance; it has no property instances of its own.
	/// </summary>
	public class __EQ_SW_IN_JP_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_ __EQ_SW_IN_;
		public __EQ_IN_JP_ __EQ_IN_JP_;
		public __EQ_JP_SW_ __EQ_JP_SW_;

		public __EQ_SW_IN_JP TypedExtension;

		public __EQ_SW_IN_JP_2009_ _2009_;

		/// <summary>
		/// The first pair supplies the RuleSet and serves as the base owner. Every back-pointer is
		/// set to this object.
		/// </summary>
		public __EQ_SW_IN_JP_(__EQ_SW_IN_ __eq_op_sh, __EQ_IN_JP_ __eq_sh_JP, __EQ_JP_SW_ __eq_JP_op)
		  : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_SW_IN_JP)
		{
			this.__EQ_SW_IN_ = __eq_op_sh;
			__EQ_SW_IN_._JP_ = this;

			this.__EQ_IN_JP_ = __eq_sh_JP;
			this.__EQ_IN_JP_._SW_ = this;

			this.__EQ_JP_SW_ = __eq_JP_op;
			this.__EQ_JP_SW_._IN_ = this;

			this.TypedExtension = this.RuleSet.__EQ_SW_IN_JP;
		}


		/// <summary>
		/// Builds the same chain with JP in place of AM: root, __EQ_, single-code instances, the
		/// pairs SW-IN, IN-JP and JP-SW, and then this triple.
		/// </summary>
		new public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new Norrizo.MwAccess.TradeVariability.__EQ_(_mast_.___);
			new __EQ_SW_(_mast_.___._EQ_);
			new __EQ_IN_(_mast_.___._EQ_);
			new __EQ_JP_(_mast_.___._EQ_);

			new __EQ_SW_IN_(_mast_.___._EQ_._SW_, _mast_.___._EQ_._IN_);
			new __EQ_IN_JP_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._JP_);
			new __EQ_JP_SW_(_mast_.___._EQ_._JP_, _mast_.___._EQ_._SW_);

			new __EQ_SW_IN_JP_(_mast_.___._EQ_._SW_._IN_, _mast_.___._EQ_._IN_._JP_, _mast_.___._EQ_._JP_._SW_);
		}


		/// <summary>
		/// Clears the links, runs base deletion, and removes the lower levels in reverse Build
		/// order.
		/// </summary>
		public override void Delete()
		{
			// Captured before __EQ_JP_SW_ is nulled, because the path starts from that field.
			var _MasterAgreementSelectingTail_ = this.__EQ_JP_SW_.__EQ_JP_.__EQ.__._MasterAgreementSelectingTail_;
			
			this.__EQ_JP_SW_._IN_ = null;
			this.__EQ_JP_SW_ = null;
			
			this.__EQ_IN_JP_._SW_ = null;
			this.__EQ_IN_JP_ = null;
			
			this.__EQ_SW_IN_._JP_ = null;
			this.__EQ_SW_IN_ = null;

			this.TypedExtension = null;

			base.Delete();

			_MasterAgreementSelectingTail_.___._EQ_._JP_._SW_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._IN_._JP_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._SW_._IN_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._JP_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._IN_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._SW_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_.Delete();
			_MasterAgreementSelectingTail_.___.Delete();
		}
	}



	//
	// Document Type __EQ_SW_IN_JP_2009
	//

	public class __EQ_SW_IN_JP_2009 : MonoInheritingModeDocumentTypeExtension
	{
		/// <summary>
		/// Parent definition. The constructor stores this object in its _2009 field.
		/// </summary>
		public __EQ_SW_IN_JP __EQ_SW_IN_JP;

		/// <summary>
		/// Hidden flags, neither propagated to trade set legs. IsReturnTotal exists at this level
		/// for JP, whereas for EU it sits on the triple itself.
		/// </summary>
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;

		public __EQ_SW_IN_JP_2009_ReturnTotal _ReturnTotal;

		/// <summary>
		/// Registered under __EQ_SW_IN_JP with the code 2009.
		/// </summary>
		public __EQ_SW_IN_JP_2009(RuleSet dataStorage)
		  : base(dataStorage, "EQ_SW_IN_JP_2009", dataStorage.__EQ_SW_IN_JP, "2009")
		{
			this.__EQ_SW_IN_JP = dataStorage.__EQ_SW_IN_JP;
			this.__EQ_SW_IN_JP._2009 = this;

			IsReturnTotal = new Property_WithoutControl_Boolean(
				this,
				"IsReturnTotal",
				null,
				IsValuePropagatedToTradeSetLegs.False
			);

			initialized = new Property_WithoutControl_Boolean(
				this,
				"initialized",
				null,
				IsValuePropagatedToTradeSetLegs.False
			);
		}
	}



	/// <summary>
	/// Per-document 2009 instance over an existing SW-IN-JP instance, owning both flag instances.
	/// </summary>
	public class __EQ_SW_IN_JP_2009_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_JP_ __EQ_SW_IN_JP_;

		public __EQ_SW_IN_JP_2009 TypedExtension;

		public __EQ_SW_IN_JP_2009__IsReturnTotal IsReturnTotal;
		public __EQ_SW_IN_JP_2009__initialized initialized;

		public __EQ_SW_IN_JP_2009_ReturnTotal_ _ReturnTotal_;

		/// <summary>
		/// TypedExtension is assigned before the property instances because their base constructors
		/// read TypedExtension.IsReturnTotal and TypedExtension.initialized.
		/// </summary>
		public __EQ_SW_IN_JP_2009_(__EQ_SW_IN_JP_ __eq_op_sh_eu_)
		  : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_IN_JP_2009)
		{
			this.__EQ_SW_IN_JP_ = __eq_op_sh_eu_;
			this.__EQ_SW_IN_JP_._2009_ = this;

			this.TypedExtension = this.RuleSet.__EQ_SW_IN_JP_2009;

			IsReturnTotal = new __EQ_SW_IN_JP_2009__IsReturnTotal(this);
			initialized = new __EQ_SW_IN_JP_2009__initialized(this);
		}


		/// <summary>
		/// Builds the full SW-IN-JP chain, then attaches this child at _EQ_._SW_._IN_._JP_.
		/// </summary>
		new public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_JP_.Build(_mast_);
			new Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_JP_2009_(_mast_.___._EQ_._SW_._IN_._JP_);
		}


		/// <summary>
		/// Deletes both flags, with IsReturnTotal unsubscribing from the return leg. It then
		/// unlinks from the parent, runs base deletion, and deletes the parent triple through the
		/// JP-SW pair.
		/// </summary>
		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			IsReturnTotal.Delete();
			IsReturnTotal = null;

			this.TypedExtension = null;

			// Captured before __EQ_SW_IN_JP_ is nulled, because the path starts from that field.
			var _MasterAgreementSelectingTail_ = this.__EQ_SW_IN_JP_.__EQ_JP_SW_.__EQ_JP_.__EQ.__._MasterAgreementSelectingTail_;

			this.__EQ_SW_IN_JP_._2009_ = null;
			this.__EQ_SW_IN_JP_ = null;

			base.Delete();

			_MasterAgreementSelectingTail_.___._EQ_._JP_._SW_._IN_.Delete();
		}
	}



	public class __EQ_SW_IN_JP_2009__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_JP_2009_ __EQ_SW_IN_JP_2009_;

		public __EQ_SW_IN_JP_2009__initialized(__EQ_SW_IN_JP_2009_ __eq_op_sh_eu_2009_)
		  : base(__eq_op_sh_eu_2009_, __eq_op_sh_eu_2009_.TypedExtension.initialized)
		{
			this.__EQ_SW_IN_JP_2009_ = __eq_op_sh_eu_2009_;
		}


		public override void Delete()
		{
			this.__EQ_SW_IN_JP_2009_ = null;
			base.Delete();
		}


		/// <summary>
		/// Empty override, so initialization computes no value for this flag here.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}



	/// <summary>
	/// Same derivation as the EU-level IsReturnTotal, but owned by the 2009 child.
	/// </summary>
	public class __EQ_SW_IN_JP_2009__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_JP_2009_ __EQ_SW_IN_JP_2009_;

		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;
		

		public __EQ_SW_IN_JP_2009__IsReturnTotal(__EQ_SW_IN_JP_2009_ thisTypedExtensionInstance) 
			: base(thisTypedExtensionInstance, thisTypedExtensionInstance.TypedExtension.IsReturnTotal)
		{
			this.__EQ_SW_IN_JP_2009_ = thisTypedExtensionInstance;

			// Walks __EQ_SW_IN_JP_, then __EQ_SW_IN_, then __EQ_SW_, so the whole parent chain
			// must be linked before this child is built.
			returnLeg_return_ReturnType = this.__EQ_SW_IN_JP_2009_.__EQ_SW_IN_JP_.__EQ_SW_IN_.__EQ_SW_.returnLeg_return_ReturnType;
			returnLeg_return_ReturnType.ValueChangedEvent += ReturnLeg_return_ReturnType_ValueChangedEvent;
		}


		public override void Delete()
		{
			// Unsubscribes before dropping the reference so that a deleted instance no longer
			// receives return-type changes.
			returnLeg_return_ReturnType.ValueChangedEvent -= ReturnLeg_return_ReturnType_ValueChangedEvent;
			returnLeg_return_ReturnType = null;

			this.__EQ_SW_IN_JP_2009_ = null;

			base.Delete();
		}


		/// <summary>
		/// Only a return type equal to Total gives true; any other value gives false.
		/// </summary>
		private bool getValue()
		{
			return returnLeg_return_ReturnType.Value == "Total";
		}

		private void ReturnLeg_return_ReturnType_ValueChangedEvent()
		{
			this.ValueBoolean = getValue();
		}


		public override void InitializeValue()
		{
			this.ValueBoolean = getValue();
		}

		public override void InitializeValueWhileLoading()
		{
			this.ValueBoolean = getValue();
		}


		/// <summary>
		/// Creates the 2009 ReturnTotal child. ResetTypedVariables reaches it later through the
		/// owner's _ReturnTotal_ field.
		/// </summary>
		public override void SetTypedVariables()
		{
			new __EQ_SW_IN_JP_2009_ReturnTotal_(this.__EQ_SW_IN_JP_2009_);
		}


		/// <summary>
		/// Deletes that child; the selected-extension code argument is not read here.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_IN_JP_2009_._ReturnTotal_.Delete();
		}
	}
}
