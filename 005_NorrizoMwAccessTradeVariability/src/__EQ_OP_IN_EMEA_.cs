/*
 * Declares rule-set nodes that each join three parent extensions into one combined node, together
 * with the per-trade instances that build and tear those nodes down. Each rule-set constructor and
 * each instance constructor writes itself back into its three parents, so every parent can reach
 * the combined node; Delete clears those links again. The EMEA node adds a related-exchange choice
 * held in two properties: a GUI-only combo box and an XML presence flag. It also adds two
 * disruption check boxes nested under XML container nodes it creates. Static Build methods create
 * every ancestor instance from the root down, and Delete removes them in the exact reverse order.
 */
using System.Xml.XPath;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Rule-level node reached from __EQ_OP_IN under code "EMEA", from __EQ_IN_EMEA under "OP" and
	/// from __EQ_EMEA_OP under "IN". It declares the properties that each __EQ_OP_IN_EMEA_ instance
	/// binds to through TypedExtension.
	/// </summary>
	public class __EQ_OP_IN_EMEA : MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN __EQ_OP_IN;
		public __EQ_IN_EMEA __EQ_IN_EMEA;
		public __EQ_EMEA_OP __EQ_EMEA_OP;

		/// <summary>
		/// Offers "NotApplicable" plus the exchange codes, with displayed texts equal to the codes
		/// except for that first entry. It is given no PropertyXmlAdapter, so its choice reaches
		/// the XML only through HasRelatedExchange and the related-exchange instance.
		/// </summary>
		public Property_ComboBox_WithDisplayedItems_Constant RelatedExchange_GuiOnly;
		public Property_WithoutControl_Boolean HasRelatedExchange;
		public Property_WithoutControl_WithoutValue extraordinaryEvents;
		public Property_WithoutControl_WithoutValue additionalDisruptionEvents;
		public Property_CheckBox HedgingDisruption;
		public Property_CheckBox ForeignOwnershipEvent;
		//============================
		public __EQ_OP_IN_EMEA_2010 _2010;
		public __EQ_OP_IN_EMEA_RelatedExchange _RelatedExchange;

		//------------------------------
		public __EQ_OP_IN_EMEA(RuleSet ruleSet)
			: base(ruleSet,
				   "EQ_OP_IN_EMEA",
				   new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP_IN, "EMEA"),
				   new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_EMEA, "OP"),
				   new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_EMEA_OP, "IN"))
		{
			// These back-links let each parent reach this combined node. They must be set before
			// the properties below, which read __EQ_OP_IN.
			__EQ_OP_IN = ruleSet.__EQ_OP_IN; __EQ_OP_IN._EMEA = this;
			__EQ_IN_EMEA = ruleSet.__EQ_IN_EMEA; __EQ_IN_EMEA._OP = this;
			__EQ_EMEA_OP = ruleSet.__EQ_EMEA_OP; __EQ_EMEA_OP._IN = this;
			
			// ---------------------------
			RelatedExchange_GuiOnly
				= new Property_ComboBox_WithDisplayedItems_Constant(this,
				                                                    "RelatedExchange",
				                                                    "Related Exchange",
				                                                    null,
				                                                    new PropertyControlLayout_RelativeToUp(__EQ_OP_IN.__EQ_OP.StrikePrice),
				                                                    new string[] {"NotApplicable",
				                                                    			  "ABD", "ATH", "BUD", "CAI", "DBX", "DSM", "KUW", "MCX", "MSI",
				                                                    			  "PRA", "RTS", "TLS", "WSE"},
				                                                    new string[] {"(not applicable)",
				                                                    			  "ABD", "ATH", "BUD", "CAI", "DBX", "DSM", "KUW", "MCX", "MSI",
				                                                    			  "PRA", "RTS", "TLS", "WSE"},
				                                                    "NotApplicable",
				                                                    IsValuePropagatedToTradeSetLegs.False);
			// Presence flag with no control. It is true when a relatedExchangeId node, carrying
			// the exchangeIdScheme attribute, exists under the underlyer's underlyerType node
			// after InstrumentId. XmlValueExtractor_ThereNotThere turns that presence into the
			// value.
			HasRelatedExchange
				= new Property_WithoutControl_Boolean(this,
				                                      "HasRelatedExchange",
				                                      new PropertyXmlAdapter(new XmlAdaptingInfo[] {
				                                      		new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
				                                      		                                 new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] {RuleSet.__EQ_OP_IN.__subscribing__Underlyer}),
				                                      		                                                            RuleSet._Underlyer.underlyerType),
				                                      		                                 "relatedExchangeId",
				                                      		                                 new XmlAttributeDefinition_Unique("exchangeIdScheme",
				                                      		                                                                   "http://www.fpml.org/spec/2002/exchange-id-REC-1-0"),
				                                      		                                 new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] {RuleSet.__EQ_OP_IN.__subscribing__Underlyer}),
				                                      		                                                            RuleSet._Underlyer.InstrumentId),
				                                      		                                 new XmlValueExtractor_ThereNotThere())}),
				                                      IsValuePropagatedToTradeSetLegs.False);
			// These properties hold no value and only place XML containers: extraordinaryEvents as
			// the last child of equityOptionTransactionSupplement, and additionalDisruptionEvents
			// as the first child inside it. Each later property names an earlier one as its parent
			// node, so this construction order has to be kept.
			extraordinaryEvents
				= new Property_WithoutControl_WithoutValue(this, "extraordinaryEvents",
				                                           new PropertyXmlAdapter(new XmlAdaptingInfo[] {
				                                           		new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "extraordinaryEvents")
				                                           		})
				                                          );
			additionalDisruptionEvents
				= new Property_WithoutControl_WithoutValue(this, "additionalDisruptionEvents",
				                                           new PropertyXmlAdapter(new XmlAdaptingInfo[] {
				                                           		new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, extraordinaryEvents, "additionalDisruptionEvents")
				                                           		})
				                                          );
			// hedgingDisruption goes first inside additionalDisruptionEvents, and
			// foreignOwnershipEvent is placed right after it. Both check boxes read their value
			// from the node text. On screen, ForeignOwnershipEvent sits below HedgingDisruption on
			// the additional-info tab.
			HedgingDisruption
				= new Property_CheckBox(this, "HedgingDisruption", "Hedging Disruption",
				                        new PropertyXmlAdapter(new XmlAdaptingInfo[] {
				                        		new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, additionalDisruptionEvents, "hedgingDisruption", new XmlValueExtractor_NodeValue())}),
				                        new PropertyControlLayout_TopLeft(RuleSet.__EQ_EMEA_OP._tab__AdditionalInfoDetails),
				                        IsValuePropagatedToTradeSetLegs.False);
			ForeignOwnershipEvent
				= new Property_CheckBox(this, "ForeignOwnershipEvent", "Foreign Ownership Event",
				                        new PropertyXmlAdapter(new XmlAdaptingInfo[] {
				                        		new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, additionalDisruptionEvents, "foreignOwnershipEvent", HedgingDisruption, new XmlValueExtractor_NodeValue())}),
				                        new PropertyControlLayout_RelativeToUp(HedgingDisruption),
				                        IsValuePropagatedToTradeSetLegs.False);
		}
	}

	/// <summary>
	/// Per-trade instance of the EMEA node. It owns the four property instances and copies
	/// NumberOfOptions into EconomicalQuantity whenever the option count changes.
	/// </summary>
	public class __EQ_OP_IN_EMEA_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_IN_EMEA_ __EQ_IN_EMEA_;
		public __EQ_EMEA_OP_ __EQ_EMEA_OP_;

		public __EQ_OP_IN_EMEA TypedExtension;
		public __EQ_OP_IN_EMEA__RelatedExchange_GuiOnly RelatedExchange_GuiOnly;
		public __EQ_OP_IN_EMEA__HasRelatedExchange HasRelatedExchange;
		public __EQ_OP_IN_EMEA__HedgingDisruption HedgingDisruption;
		public __EQ_OP_IN_EMEA__ForeignOwnershipEvent ForeignOwnershipEvent;
		//============================
		public __EQ_OP_IN_EMEA_2010_ _2010_;
		public __EQ_OP_IN_EMEA_RelatedExchange_ _RelatedExchange_;
		/// <summary>
		/// The same object as __EQ_OP_IN_.__EQ_OP_.NumberOfOptions, kept so that Delete
		/// unsubscribes from exactly the source used here.
		/// </summary>
		public __EQ_OP__NumberOfOptions NumberOfOptions;

		//------------------------------
		public __EQ_OP_IN_EMEA_(__EQ_OP_IN_ __eq_op_sh, __EQ_IN_EMEA_ __eq_sh_EMEA, __EQ_EMEA_OP_ __eq_EMEA_op)
			: base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_IN_EMEA)
		{
			// These links are set first because the property constructors below read
			// TypedExtension and the owner's parents through this instance.
			__EQ_OP_IN_ = __eq_op_sh; __EQ_OP_IN_._EMEA_ = this;
			__EQ_IN_EMEA_ = __eq_sh_EMEA; __EQ_IN_EMEA_._OP_ = this;
			__EQ_EMEA_OP_ = __eq_EMEA_op; __EQ_EMEA_OP_._IN_ = this;
			
			TypedExtension = RuleSet.__EQ_OP_IN_EMEA;

			RelatedExchange_GuiOnly = new __EQ_OP_IN_EMEA__RelatedExchange_GuiOnly(this);
			HasRelatedExchange = new __EQ_OP_IN_EMEA__HasRelatedExchange(this);
			HedgingDisruption = new __EQ_OP_IN_EMEA__HedgingDisruption(this);
			ForeignOwnershipEvent = new __EQ_OP_IN_EMEA__ForeignOwnershipEvent(this);
			NumberOfOptions = __EQ_OP_IN_.__EQ_OP_.NumberOfOptions;
			// __EQ_OP_IN_DeltaCross__Quantity watches EconomicalQuantity through its Changed
			// event, so an option-count edit can flow on into the hedge quantity.
			NumberOfOptions.ValueChangedEvent += NumberOfOptions_ValueChangedEvent;
			// If HasRelatedExchange is already true when the instance is built and no
			// related-exchange instance exists yet, one is created now. RelatedExchange_GuiOnly
			// writes into that instance later.
			if (HasRelatedExchange.ValueBoolean
				&& _RelatedExchange_ == null)
			{
				HasRelatedExchange.SetTypedVariables();
			}
		}
		private void NumberOfOptions_ValueChangedEvent()
		{
			__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
		}
		//============================
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			/* ORDERED INSTANTIATION OF EXTENSIONS:
			 * 01 ___
			 * 02   __EQ_
			 * 03     __EQ_OP_
			 * 04     __EQ_IN_
			 * 05     __EQ_EMEA_
			 * 06       __EQ_OP_IN_
			 * 07       __EQ_IN_EMEA_
			 * 08       __EQ_EMEA_OP_
			 * 09         __EQ_OP_IN_EMEA_  
			 */
			new ___(_mast_);                          // 01
			// Each constructor call is discarded, yet the next line reads the new node through
			// _mast_. The nodes therefore have to be created parents first, in the numbered order;
			// a child created early would read a parent member not yet set.
			new __EQ_(_mast_.___);                    // 02
			new __EQ_OP_(_mast_.___._EQ_);            // 03
			new __EQ_IN_(_mast_.___._EQ_);            // 04
			new __EQ_EMEA_(_mast_.___._EQ_);          // 05
			new __EQ_OP_IN_(_mast_.___._EQ_._OP_,
			                _mast_.___._EQ_._IN_);    // 06
			new __EQ_IN_EMEA_(_mast_.___._EQ_._IN_,
			                  _mast_.___._EQ_._EMEA_);// 07
			new __EQ_EMEA_OP_(_mast_.___._EQ_._EMEA_,
			                  _mast_.___._EQ_._OP_);  // 08
			new __EQ_OP_IN_EMEA_(_mast_.___._EQ_._OP_._IN_,
			                     _mast_.___._EQ_._IN_._EMEA_,
			                     _mast_.___._EQ_._EMEA_._OP_);  // 09
		}
		//============================
		public override void Delete()
		{
			// The tail is fetched first, because its path runs through __EQ_EMEA_OP_, which is
			// cleared further down.
			_MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_
				= __EQ_EMEA_OP_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;
			/* ORDERED DESTRUCTION OF EXTENSIONS:
			 * 09         __EQ_OP_IN_EMEA_  
			 * 08       __EQ_EMEA_OP_
			 * 07       __EQ_IN_EMEA_
			 * 06       __EQ_OP_IN_
			 * 05     __EQ_EMEA_
			 * 04     __EQ_IN_
			 * 03     __EQ_OP_
			 * 02   __EQ_
			 * 01 ___
		     */
			NumberOfOptions.ValueChangedEvent -= NumberOfOptions_ValueChangedEvent;
			NumberOfOptions = null;
			
			// Removes the related-exchange instance, if one was created, before the properties it
			// is tied to are deleted.
			if (HasRelatedExchange.ValueBoolean
				&& _RelatedExchange_ != null)
			{
				HasRelatedExchange.ResetTypedVariables(null);
			}
			RelatedExchange_GuiOnly.Delete(); RelatedExchange_GuiOnly = null;
			HasRelatedExchange.Delete(); HasRelatedExchange = null;
			ForeignOwnershipEvent.Delete(); ForeignOwnershipEvent = null;
			HedgingDisruption.Delete(); HedgingDisruption = null;

			// Each parent's link to this node is cleared before base.Delete, so no parent keeps
			// pointing at the deleted node.
			__EQ_EMEA_OP_._IN_ = null; __EQ_EMEA_OP_ = null;
			__EQ_IN_EMEA_._OP_ = null; __EQ_IN_EMEA_ = null;
			__EQ_OP_IN_._EMEA_ = null; __EQ_OP_IN_ = null;
			TypedExtension = null;
	
			base.Delete();

			// The ancestors are deleted only after this node, in reverse of Build: first the three
			// two-parent nodes, then the three single-parent nodes, then __EQ_ and finally the
			// root.
			_MasterAgreementSelectingTail_.___._EQ_._EMEA_._OP_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._IN_._EMEA_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._OP_._IN_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._EMEA_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._IN_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._OP_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_.Delete();
			_MasterAgreementSelectingTail_.___.Delete();
		}
	}

	public class __EQ_OP_IN_EMEA__RelatedExchange_GuiOnly : TypedPropertyInstance_ItemList_Constant
	{
		public __EQ_OP_IN_EMEA_ __EQ_OP_IN_EMEA_;

		//------------------------------
		public __EQ_OP_IN_EMEA__RelatedExchange_GuiOnly(__EQ_OP_IN_EMEA_ __eq_op_in_emea_)
			: base(__eq_op_in_emea_, __eq_op_in_emea_.TypedExtension.RelatedExchange_GuiOnly)
		{
			__EQ_OP_IN_EMEA_ = __eq_op_in_emea_;
		}
		//============================
		public
		override void Delete()
		{
			__EQ_OP_IN_EMEA_ = null;
	
			base.Delete();
		}
		//============================
		public
		override void ValueChanged_OccuringInTheGui()
		{
			// Choosing "NotApplicable" clears the flag. Any exchange code sets the flag and writes
			// the code into RelatedExchange_XmlOnly of the related-exchange instance. That
			// instance must exist by then, and it is created by
			// HasRelatedExchange.SetTypedVariables.
			if (Value == "NotApplicable")
			{
				__EQ_OP_IN_EMEA_.HasRelatedExchange.ValueBoolean = false;
				return;
			}
			__EQ_OP_IN_EMEA_.HasRelatedExchange.ValueBoolean = true;
			__EQ_OP_IN_EMEA_._RelatedExchange_.RelatedExchange_XmlOnly.Value = Value;
		}
	}

	public class __EQ_OP_IN_EMEA__HasRelatedExchange : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_EMEA_ __EQ_OP_IN_EMEA_;

		//------------------------------
		public __EQ_OP_IN_EMEA__HasRelatedExchange(__EQ_OP_IN_EMEA_ __eq_op_in_emea_)
			: base(__eq_op_in_emea_, __eq_op_in_emea_.TypedExtension.HasRelatedExchange)
		{
			__EQ_OP_IN_EMEA_ = __eq_op_in_emea_;
		}
		//============================
		public
		override void Delete()
		{
			__EQ_OP_IN_EMEA_ = null;
	
			base.Delete();
		}
		//============================
		public
		override void ValueChanged_WhileLoadingFromXml()
		{
			// On load, a missing relatedExchangeId shows "NotApplicable" in the combo box. A
			// present one leaves the combo box untouched here.
			if (ValueBoolean == false) {
				__EQ_OP_IN_EMEA_.RelatedExchange_GuiOnly.Value = "NotApplicable";
			}
		}
		//============================
		public
		override void SetTypedVariables()
		{
			// The new instance is not kept here. ResetTypedVariables later reaches it through
			// __EQ_OP_IN_EMEA_._RelatedExchange_.
			new __EQ_OP_IN_EMEA_RelatedExchange_(__EQ_OP_IN_EMEA_);
		}
		//============================
		public
		override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// __EQ_OP_IN_EMEA_.Delete calls this only after checking that _RelatedExchange_ is not
			// null.
			__EQ_OP_IN_EMEA_._RelatedExchange_.Delete();
		}
	}

	public class __EQ_OP_IN_EMEA__HedgingDisruption : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_EMEA_ __EQ_OP_IN_EMEA_;

		//------------------------------
		public __EQ_OP_IN_EMEA__HedgingDisruption(__EQ_OP_IN_EMEA_ __eq_op_in_emea_)
			: base(__eq_op_in_emea_, __eq_op_in_emea_.TypedExtension.HedgingDisruption)
		{
			__EQ_OP_IN_EMEA_ = __eq_op_in_emea_;
		}
		//============================
		public
		override void Delete()
		{
			__EQ_OP_IN_EMEA_ = null;
	
			base.Delete();
		}
		//============================
		public
		override void InitializeValue()
		{
			// A new trade starts with this box unchecked.
			ValueBoolean = false;
		}
	}
	
	public class __EQ_OP_IN_EMEA__ForeignOwnershipEvent : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_EMEA_ __EQ_OP_IN_EMEA_;

		//------------------------------
		public __EQ_OP_IN_EMEA__ForeignOwnershipEvent(__EQ_OP_IN_EMEA_ __eq_op_sh_emea_)
			: base(__eq_op_sh_emea_, __eq_op_sh_emea_.TypedExtension.ForeignOwnershipEvent)
		{
			__EQ_OP_IN_EMEA_ = __eq_op_sh_emea_;
		}
		//============================
		public
		override void Delete()
		{
			__EQ_OP_IN_EMEA_ = null;
	
			base.Delete();
		}
		//============================
		public
		override void InitializeValue()
		{
			// A new trade starts with this box unchecked.
			ValueBoolean = false;
		}
	}

	/// <summary>
	/// Versioned child of __EQ_OP_IN_EMEA under code "2010". Its only property, initialized, is
	/// built with null where HasRelatedExchange is given a PropertyXmlAdapter.
	/// </summary>
	public class __EQ_OP_IN_EMEA_2010 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN_EMEA __EQ_OP_IN_EMEA;
		public Property_WithoutControl_Boolean initialized;

		public __EQ_OP_IN_EMEA_2010(RuleSet dataStorage) : base(dataStorage, "EQ_OP_IN_EMEA_2010", dataStorage.__EQ_OP_IN_EMEA, "2010")
		{
			__EQ_OP_IN_EMEA = dataStorage.__EQ_OP_IN_EMEA; __EQ_OP_IN_EMEA._2010 = this;

			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
	
	public class __EQ_OP_IN_EMEA_2010_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_EMEA_ __EQ_OP_IN_EMEA_;
		public __EQ_OP_IN_EMEA_2010 TypedExtension;
		public __EQ_OP_IN_EMEA_2010__initialized initialized;

		//------------------------------
		public __EQ_OP_IN_EMEA_2010_(__EQ_OP_IN_EMEA_ __eq_op_sh_eu_)
			: base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_EMEA_2010)
		{
			__EQ_OP_IN_EMEA_ = __eq_op_sh_eu_;
			// Registers on the EMEA instance, which is how __EQ_OP_IN_EMEA_ reaches its 2010
			// child.
			__EQ_OP_IN_EMEA_._2010_ = this;
			
			TypedExtension = RuleSet.__EQ_OP_IN_EMEA_2010;
			
			initialized = new __EQ_OP_IN_EMEA_2010__initialized(this);
		}
		//============================
		public
		static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			// Builds the full EMEA chain first, then adds the 2010 node on the EMEA instance just
			// reached through _OP_._IN_._EMEA_.
			__EQ_OP_IN_EMEA_.Build(_mast_);
			new __EQ_OP_IN_EMEA_2010_(_mast_.___._EQ_._OP_._IN_._EMEA_);
		}
		//============================
		public override void Delete()
		{
			initialized.Delete(); initialized = null;
			TypedExtension = null;

			// Read before __EQ_OP_IN_EMEA_ is cleared, because the path runs through it.
			_MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_ = __EQ_OP_IN_EMEA_.__EQ_EMEA_OP_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_OP_IN_EMEA_._2010_ = null;
			__EQ_OP_IN_EMEA_ = null;
	
			base.Delete();

			// This path ends at the EMEA combined instance, whose own Delete removes the rest of
			// the chain. Deleting the 2010 node therefore deletes every ancestor that Build
			// created.
			_MasterAgreementSelectingTail_.___._EQ_._EMEA_._OP_._IN_.Delete();	
		}
	}
	
	/// <summary>
	/// Its InitializeValue is overridden with an empty body that does not call the base version, so
	/// no starting value is assigned there.
	/// </summary>
	public class __EQ_OP_IN_EMEA_2010__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_EMEA_2010_ __EQ_OP_IN_EMEA_2010_;
	
		//------------------------------
		public __EQ_OP_IN_EMEA_2010__initialized(__EQ_OP_IN_EMEA_2010_ __eq_op_sh_eu_2010_)
			: base(__eq_op_sh_eu_2010_, __eq_op_sh_eu_2010_.TypedExtension.initialized)
		{
			__EQ_OP_IN_EMEA_2010_ = __eq_op_sh_eu_2010_;
		}
		//============================
		public
		override void Delete()
		{
			__EQ_OP_IN_EMEA_2010_ = null;
	
			base.Delete();
		}
		//============================
		public
		override void InitializeValue()
		{
		}
	}
	
	/************************************ EUROPE REGION ************************************/
	public class __EQ_OP_IN_EU : MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN __EQ_OP_IN;
		public __EQ_IN_EU __EQ_IN_EU;
		public __EQ_EU_OP __EQ_EU_OP;

		//============================
		public __EQ_OP_IN_EU_2004 _2004;
		public __EQ_OP_IN_EU_2007 _2007;

		//------------------------------
		public __EQ_OP_IN_EU(RuleSet dataStorage)
			: base(dataStorage,
				   "EQ_OP_IN_EU",
				   new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP_IN, "EU"),
				   new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_EU, "OP"),
				   new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_OP, "IN"))
		{
			// The same three-way back-linking as the EMEA node, under code "EU". This rule-level
			// node declares no properties of its own.
			__EQ_OP_IN = dataStorage.__EQ_OP_IN; __EQ_OP_IN._EU = this;
			__EQ_IN_EU = dataStorage.__EQ_IN_EU; __EQ_IN_EU._OP = this;
			__EQ_EU_OP = dataStorage.__EQ_EU_OP; __EQ_EU_OP._IN = this;
		}
	}
	
	public class __EQ_OP_IN_EU_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_IN_EU_ __EQ_IN_EU_;
		public __EQ_EU_OP_ __EQ_EU_OP_;

		public __EQ_OP_IN_EU TypedExtension;

		//============================
		public __EQ_OP_IN_EU_2004_ _2004_;
		public __EQ_OP_IN_EU_2007_ _2007_;
	
		//------------------------------
		public __EQ_OP_IN_EU_(__EQ_OP_IN_ __eq_op_sh, __EQ_IN_EU_ __eq_sh_eu, __EQ_EU_OP_ __eq_eu_op)
			: base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_IN_EU)
		{
			// Each parent gets a link to this instance, which Delete clears again before
			// base.Delete.
			__EQ_OP_IN_ = __eq_op_sh; __EQ_OP_IN_._EU_ = this;
			__EQ_IN_EU_ = __eq_sh_eu; __EQ_IN_EU_._OP_ = this;
			__EQ_EU_OP_ = __eq_eu_op; __EQ_EU_OP_._IN_ = this;
			
			TypedExtension = RuleSet.__EQ_OP_IN_EU;
		}
	
		//============================
		public
		static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			/* ORDERED INSTANTIATION OF EXTENSIONS:
			 * 01 ___
			 * 02   __EQ_
			 * 03     __EQ_OP_
			 * 04     __EQ_IN_
			 * 05     __EQ_EU_
			 * 06      __EQ_OP_IN_
			 * 07      __EQ_IN_EU_
			 * 08      __EQ_EU_OP_
			 * 09         __EQ_OP_IN_EU_  
			 */
			new ___(_mast_);                              // 01
			// Follows the same parents-first order as the EMEA Build, with __EQ_EU_ in place of
			// __EQ_EMEA_.
			new __EQ_(_mast_.___);                        // 02
			new __EQ_OP_(_mast_.___._EQ_);                // 03
			new __EQ_IN_(_mast_.___._EQ_);                // 04
			new __EQ_EU_(_mast_.___._EQ_);                // 05
			new __EQ_OP_IN_(_mast_.___._EQ_._OP_,
			                _mast_.___._EQ_._IN_);        // 06
			new __EQ_IN_EU_(_mast_.___._EQ_._IN_,
			                _mast_.___._EQ_._EU_);        // 07
			new __EQ_EU_OP_(_mast_.___._EQ_._EU_,
			                _mast_.___._EQ_._OP_);        // 08
			new __EQ_OP_IN_EU_(_mast_.___._EQ_._OP_._IN_,
			                   _mast_.___._EQ_._IN_._EU_,
			                   _mast_.___._EQ_._EU_._OP_);// 09
		}
		//============================
		public override void Delete()
		{
			// Unlike the EMEA node, there are no property instances or event handlers to release.
			// Teardown is only the back-links, base.Delete and the reverse-order ancestor deletes,
			// and the tail is read first because its path runs through __EQ_EU_OP_.
			_MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_
				= __EQ_EU_OP_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
			/* ORDERED DESTRUCTION OF EXTENSIONS:
			 * 09         __EQ_OP_IN_EU_  
			 * 08       __EQ_EU_OP_
			 * 07       __EQ_IN_EU_
			 * 06       __EQ_OP_IN_
			 * 05     __EQ_EU_
			 * 04     __EQ_IN_
			 * 03     __EQ_OP_
			 * 02   __EQ_
			 * 01 ___
		     */
			TypedExtension = null;

			__EQ_EU_OP_._IN_ = null; __EQ_EU_OP_ = null;
			__EQ_IN_EU_._OP_ = null; __EQ_IN_EU_ = null;
			__EQ_OP_IN_._EU_ = null; __EQ_OP_IN_ = null;

			base.Delete();

			_MasterAgreementSelectingTail_.___._EQ_._EU_._OP_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._IN_._EU_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._OP_._IN_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._EU_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._IN_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_._OP_.Delete();
			_MasterAgreementSelectingTail_.___._EQ_.Delete();
			_MasterAgreementSelectingTail_.___.Delete();
		}
	}
	/***************************************************************************************/
}
