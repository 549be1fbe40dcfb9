/*
 * Joins three parents, __EQ_OP_IN, __EQ_IN_JP and __EQ_JP_OP, into one multi-inheriting extension,
 * __EQ_OP_IN_JP. The extension has a "Percent Input" checkbox plus "2005" and "2008" year
 * variants. Build creates the whole shared tree under _mast_ before making the joint instance, and
 * Delete removes that tree again in reverse. The checkbox drives an optional supplement. When the
 * box is true, SetTypedVariables creates __EQ_OP_IN_JP_EquityOptionPercentInput_, which stores
 * OTC_or_XCH in the Info document and creates the shared __EQ_OP_IN_EquityOptionPercentInput_ on
 * the OP_IN parent. ResetTypedVariables deletes it again. The instance also copies NumberOfOptions
 * into EconomicalQuantity each time NumberOfOptions changes.
 */
using Norrizo.MwAccess.TradeVariability;


namespace Norrizo.MwAccess.TradeVariability 
{
	public class __EQ_OP_IN_JP : MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN __EQ_OP_IN;
		public __EQ_IN_JP __EQ_IN_JP;
		public __EQ_JP_OP __EQ_JP_OP;
		
		public Property_CheckBox EquityOptionPercentInput;
		public Property_WithoutControl_Boolean IsCashSettlement;

		public __EQ_OP_IN_JP_EquityOptionPercentInput _EquityOptionPercentInput;
		
		public __EQ_OP_IN_JP_2005 _2005;
		public __EQ_OP_IN_JP_2008 _2008;


		/// <summary>
		/// Each identification pairs a parent with the code for the remaining part: "JP" under
		/// __EQ_OP_IN, "OP" under __EQ_IN_JP and "IN" under __EQ_JP_OP.
		/// </summary>
		public __EQ_OP_IN_JP(RuleSet ruleSet) : base(	ruleSet, "EQ_OP_IN_JP",
		                                             	new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP_IN, "JP"),
		                                             	new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_JP, "OP"),
		                                             	new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_OP, "IN")
		                                             )
		{
			__EQ_OP_IN = ruleSet.__EQ_OP_IN;
			// Every parent gets a back-link, so this one extension is reachable from all three.
			__EQ_OP_IN._JP = this;
			__EQ_IN_JP = ruleSet.__EQ_IN_JP;
			__EQ_IN_JP._OP = this;
			__EQ_JP_OP = ruleSet.__EQ_JP_OP;
			__EQ_JP_OP._IN = this;

			// Appended as the last child of swbEquityOptionDetails in the Swbml document and read
			// with XmlValueExtractor_ThereNotThere. Placed below the LegalEntitySellingTheOptions
			// control.
			EquityOptionPercentInput = new Property_CheckBox(	this, "EquityOptionPercentInput", "Percent Input",
        		                          						new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.swbEquityOptionDetails, "swbEquityOptionPercentInput", new XmlValueExtractor_ThereNotThere())),
 		                                     							new PropertyControlLayout_RelativeToUp(__EQ_OP_IN.__EQ_OP.LegalEntitySellingTheOptions),
 		                                                                 							IsValuePropagatedToTradeSetLegs.False
                                                         );
		}
	}
	
	public class __EQ_OP_IN_JP_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_IN_JP_ __EQ_IN_JP_;
		public __EQ_JP_OP_ __EQ_JP_OP_;
		public __EQ_OP_IN_JP TypedExtension;

		public __EQ_OP_IN_JP__EquityOptionPercentInput EquityOptionPercentInput;

		public __EQ_OP_IN_JP_EquityOptionPercentInput_ _EquityOptionPercentInput_;

		public __EQ_OP_IN_JP_2005_ _2005_;
		public __EQ_OP_IN_JP_2008_ _2008_;
		
		public __EQ_OP__NumberOfOptions NumberOfOptions;


		/// <summary>
		/// Takes the three parent instances that Build has already created; the base is bound to
		/// the OP_IN parent only.
		/// </summary>
		public __EQ_OP_IN_JP_(__EQ_OP_IN_ __eq_op_sh, __EQ_IN_JP_ __eq_sh_JP, __EQ_JP_OP_ __eq_JP_op) : base (__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_IN_JP)
		{
			__EQ_OP_IN_ = __eq_op_sh;
			__EQ_OP_IN_._JP_ = this;
			__EQ_IN_JP_ = __eq_sh_JP;
			__EQ_IN_JP_._OP_ = this;
			__EQ_JP_OP_ = __eq_JP_op;
			__EQ_JP_OP_._IN_ = this;
			TypedExtension = RuleSet.__EQ_OP_IN_JP;

			EquityOptionPercentInput = new __EQ_OP_IN_JP__EquityOptionPercentInput(this);
			
			
			// Shares the NumberOfOptions property of __EQ_OP_ instead of creating a new one.
			NumberOfOptions = __EQ_OP_IN_.__EQ_OP_.NumberOfOptions;
			NumberOfOptions.ValueChangedEvent += new EventDelegate(NumberOfOptions_ValueChangedEvent);
			
			
			// If the checkbox is already true and no supplement exists yet, the supplement is
			// created at once. Otherwise a true value would have no supplement behind it.
			if (EquityOptionPercentInput.ValueBoolean && _EquityOptionPercentInput_ == null)
			{
				EquityOptionPercentInput.SetTypedVariables();
			}
		}
		
		private void NumberOfOptions_ValueChangedEvent()
		{
			// Overwrites EconomicalQuantity on every change; for example, setting NumberOfOptions
			// to 50 sets EconomicalQuantity to 50.
			__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
		}

		public static void Build(global::Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
		{
			// Creates each node after the nodes it reads. Every two-part node needs both single
			// nodes, and the final constructor needs all three two-part nodes.
			new ___(_mast_);
			new __EQ_(_mast_.___);
			new __EQ_OP_(_mast_.___._EQ_);
			new __EQ_IN_(_mast_.___._EQ_);
			new __EQ_JP_(_mast_.___._EQ_);
			new __EQ_OP_IN_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._IN_);
			new __EQ_IN_JP_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._JP_);
			new __EQ_JP_OP_(_mast_.___._EQ_._JP_, _mast_.___._EQ_._OP_);
			new __EQ_OP_IN_JP_(_mast_.___._EQ_._OP_._IN_, _mast_.___._EQ_._IN_._JP_, _mast_.___._EQ_._JP_._OP_);
		}

		public override void Delete()
		{
			// Captured before __EQ_JP_OP_ is nulled below, because that link is the path to
			// _mast_.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_JP_OP_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
			
			
			// Removes the supplement only if it exists. ResetTypedVariables calls Delete on it
			// without checking.
			if (EquityOptionPercentInput.ValueBoolean && _EquityOptionPercentInput_ != null)
			{
				EquityOptionPercentInput.ResetTypedVariables(null);
			}
			EquityOptionPercentInput.Delete();
			EquityOptionPercentInput = null;

			
			__EQ_JP_OP_._IN_ = null;
			__EQ_JP_OP_ = null;
			__EQ_IN_JP_._OP_ = null;
			__EQ_IN_JP_ = null;
			__EQ_OP_IN_._JP_ = null;
			__EQ_OP_IN_ = null;
			TypedExtension = null;
			base.Delete();

			// Deletes the shared nodes in the reverse of Build's order: two-part nodes, then
			// single nodes, then _EQ_ and ___.
			_mast_.___._EQ_._JP_._OP_.Delete();
			_mast_.___._EQ_._IN_._JP_.Delete();
			_mast_.___._EQ_._OP_._IN_.Delete();
			_mast_.___._EQ_._JP_.Delete();
			_mast_.___._EQ_._IN_.Delete();
			_mast_.___._EQ_._OP_.Delete();
			_mast_.___._EQ_.Delete();
			_mast_.___.Delete();
		}
	}

	public class __EQ_OP_IN_JP__EquityOptionPercentInput : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_JP_ __EQ_OP_IN_JP_;
		
		
		public __EQ_OP_IN_JP__EquityOptionPercentInput(__EQ_OP_IN_JP_ __eq_op_sh_jp_) : base(__eq_op_sh_jp_, __eq_op_sh_jp_.TypedExtension.EquityOptionPercentInput)
		{
			__EQ_OP_IN_JP_ = __eq_op_sh_jp_;
		}

		public override void Delete()
		{
			__EQ_OP_IN_JP_ = null;
			base.Delete();
		}

		/// <summary>
		/// An edit in the GUI goes through the same handler as loading from XML.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			ValueChanged_WhileLoadingFromXml();
		}

		public override void SetTypedVariables()
		{
			// The new supplement registers itself on __EQ_OP_IN_JP_._EquityOptionPercentInput_ in
			// its constructor, so the result is not kept here.
			new __EQ_OP_IN_JP_EquityOptionPercentInput_ (__EQ_OP_IN_JP_);
		}

		/// <summary>
		/// The code argument is ignored; the supplement's own Delete clears the back-link.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			__EQ_OP_IN_JP_._EquityOptionPercentInput_.Delete();
		}
	}

	public class __EQ_OP_IN_JP_2005 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN_JP __EQ_OP_IN_JP;

		/// <summary>
		/// Hidden flag that is not copied to trade-set legs; the 2008 variant has the same flag.
		/// </summary>
		public Property_WithoutControl_Boolean initialized;


		public __EQ_OP_IN_JP_2005(RuleSet dataStorage) : base(dataStorage, "EQ_OP_IN_JP_2005", dataStorage.__EQ_OP_IN_JP, "2005")
		{
			__EQ_OP_IN_JP = dataStorage.__EQ_OP_IN_JP;
			__EQ_OP_IN_JP._2005 = this;

			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
	
	public class __EQ_OP_IN_JP_2005_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_JP_ __EQ_OP_IN_JP_;
		public __EQ_OP_IN_JP_2005 TypedExtension;

		public __EQ_OP_IN_JP_2005__initialized initialized;


		public __EQ_OP_IN_JP_2005_(__EQ_OP_IN_JP_ __eq_op_sh_eu_) : base (__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_JP_2005)
		{
			__EQ_OP_IN_JP_ = __eq_op_sh_eu_;
			__EQ_OP_IN_JP_._2005_ = this;
			TypedExtension = RuleSet.__EQ_OP_IN_JP_2005;

			initialized = new __EQ_OP_IN_JP_2005__initialized(this);
		}

		public static void Build(global::Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
		{
			// Builds the full joint tree first, then attaches to the node at
			// _mast_.___._EQ_._OP_._IN_._JP_.
			__EQ_OP_IN_JP_.Build(_mast_);
			new __EQ_OP_IN_JP_2005_(_mast_.___._EQ_._OP_._IN_._JP_);
		}

		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			TypedExtension = null;
			// _mast_ is read while __EQ_OP_IN_JP_ is still linked, because the next lines null
			// that link.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_OP_IN_JP_.__EQ_JP_OP_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_OP_IN_JP_._2005_ = null;
			__EQ_OP_IN_JP_ = null;
			base.Delete();

			// After this variant is removed, the joint instance at this path is deleted, and with
			// it the shared tree.
			_mast_.___._EQ_._JP_._OP_._IN_.Delete();
		}
	}

	public class __EQ_OP_IN_JP_2005__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_JP_2005_ __EQ_OP_IN_JP_2005_;


		public __EQ_OP_IN_JP_2005__initialized(__EQ_OP_IN_JP_2005_ __eq_op_sh_eu_2005_) : base(__eq_op_sh_eu_2005_, __eq_op_sh_eu_2005_.TypedExtension.initialized)
		{
			__EQ_OP_IN_JP_2005_ = __eq_op_sh_eu_2005_;
		}

		public override void Delete()
		{
			__EQ_OP_IN_JP_2005_ = null;
			base.Delete();
		}

		/// <summary>
		/// Empty on purpose: no starting value is assigned to the flag here.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
	
	public class __EQ_OP_IN_JP_2008 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN_JP __EQ_OP_IN_JP;

		public Property_WithoutControl_Boolean initialized;


		public __EQ_OP_IN_JP_2008(RuleSet dataStorage) : base(dataStorage, "EQ_OP_IN_JP_2008", dataStorage.__EQ_OP_IN_JP, "2008")
		{
			__EQ_OP_IN_JP = dataStorage.__EQ_OP_IN_JP;
			__EQ_OP_IN_JP._2008 = this;

			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
	
	public class __EQ_OP_IN_JP_2008_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_JP_ __EQ_OP_IN_JP_;
		public __EQ_OP_IN_JP_2008 TypedExtension;

		public __EQ_OP_IN_JP_2008__initialized initialized;


		public __EQ_OP_IN_JP_2008_(__EQ_OP_IN_JP_ __eq_op_sh_eu_) : base (__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_JP_2008)
		{
			__EQ_OP_IN_JP_ = __eq_op_sh_eu_;
			__EQ_OP_IN_JP_._2008_ = this;
			TypedExtension = RuleSet.__EQ_OP_IN_JP_2008;

			initialized = new __EQ_OP_IN_JP_2008__initialized(this);
		}

		public static void Build(global::Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_OP_IN_JP_.Build(_mast_);
			new __EQ_OP_IN_JP_2008_(_mast_.___._EQ_._OP_._IN_._JP_);
		}

		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			TypedExtension = null;
			_MasterAgreementSelectingTail_ _mast_ = __EQ_OP_IN_JP_.__EQ_JP_OP_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_OP_IN_JP_._2008_ = null;
			__EQ_OP_IN_JP_ = null;
			base.Delete();

			// Same deletion as for 2005: the joint instance and its shared tree go after this
			// variant.
			_mast_.___._EQ_._JP_._OP_._IN_.Delete();
		}
	}

	public class __EQ_OP_IN_JP_2008__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_JP_2008_ __EQ_OP_IN_JP_2008_;


		public __EQ_OP_IN_JP_2008__initialized(__EQ_OP_IN_JP_2008_ __eq_op_sh_eu_2008_) : base(__eq_op_sh_eu_2008_, __eq_op_sh_eu_2008_.TypedExtension.initialized)
		{
			__EQ_OP_IN_JP_2008_ = __eq_op_sh_eu_2008_;
		}

		public override void Delete()
		{
			__EQ_OP_IN_JP_2008_ = null;
			base.Delete();
		}

		public override void InitializeValue()
		{
		}
	}



	public class __EQ_OP_IN_JP_EquityOptionPercentInput : BaseSupplementExtensionOptional
	{
		public __EQ_OP_IN_JP __EQ_OP_IN_JP;

		public Property_WithoutControl_String OTC_or_XCH;
		
		public SharedInfoExtensionSubscribing __subscribing__EQ_OP_IN_EquityOptionPercentInput;

		/// <summary>
		/// An optional supplement of __EQ_OP_IN_JP, tied to its EquityOptionPercentInput checkbox;
		/// instances exist only while that box drives SetTypedVariables.
		/// </summary>
		public __EQ_OP_IN_JP_EquityOptionPercentInput(RuleSet dataStorage) : base(	dataStorage, "EQ_OP_IN_JP_EquityOptionPercentInput", dataStorage.__EQ_OP_IN_JP,
                                                                                    "EquityOptionPercentInput", dataStorage.__EQ_OP_IN_JP.EquityOptionPercentInput
                                                                                  )
		                                                   
		{
			__EQ_OP_IN_JP = dataStorage.__EQ_OP_IN_JP;
			
			// Kept only in the Info document, at the XPath "XML/EQ_AEJ_OP__OTC_or_XCH"; it has no
			// control and is not copied to legs.
			OTC_or_XCH = new Property_WithoutControl_String(	this, "OTC_or_XCH",
			        		                                    new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/EQ_AEJ_OP__OTC_or_XCH")),
                                                             	IsValuePropagatedToTradeSetLegs.False
                                                          );
			
			// Subscribes under the code "JP" to the shared __EQ_OP_IN_EquityOptionPercentInput
			// extension. It is laid out below the checkbox and passes that checkbox along to the
			// subscription.
			__subscribing__EQ_OP_IN_EquityOptionPercentInput = new SharedInfoExtensionSubscribing(	this, RuleSet.__EQ_OP_IN_EquityOptionPercentInput,
			                                                                                       	"JP", new SharedInfoExtensionSubscribingComplement(	(string[])null, new PropertyControlLayout_RelativeToUp(__EQ_OP_IN_JP.EquityOptionPercentInput),
			                                                                                       	                                                    	(SharedInfoPropertyLabel[])null, __EQ_OP_IN_JP.EquityOptionPercentInput, null, null)
		                                                  									);
		}
	}

	public class __EQ_OP_IN_JP_EquityOptionPercentInput_ : TypedExtensionInstance, IContributorOf__EQ_OP_IN_EquityOptionPercentInput_, IContributorOf__EQ_OP_EquityOptionPercentInput_
	{
		public __EQ_OP_IN_JP_ __EQ_OP_IN_JP_;
		public __EQ_OP_IN_JP_EquityOptionPercentInput TypedExtension;


		public __EQ_OP_IN_JP_EquityOptionPercentInput__OTC_or_XCH OTC_or_XCH;
		
		private __EQ_OP_IN_EquityOptionPercentInput_ _equityOptionPercentInput_;
		public SharedInfoExtensionSubscribing SharedInfoExtensionSubscribing
		{
			get
			{
				return TypedExtension.__subscribing__EQ_OP_IN_EquityOptionPercentInput;
			}
		}

		/// <summary>
		/// Explicit interface member; it lets the shared supplement reach the OP_IN parent through
		/// __EQ_OP_IN_JP_.
		/// </summary>
		__EQ_OP_IN_ IContributorOf__EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_
		{
			get
			{
				return __EQ_OP_IN_JP_.__EQ_OP_IN_;
			}
		}

		public __EQ_OP_IN_EquityOptionPercentInput_ _EquityOptionPercentInput_
		{
			get { return _equityOptionPercentInput_; }
			set { _equityOptionPercentInput_ = value; }
		}

		public __EQ_OP_IN_JP_EquityOptionPercentInput_(__EQ_OP_IN_JP_ __eq_op_sh_jp) : base (__eq_op_sh_jp, __eq_op_sh_jp.RuleSet.__EQ_OP_IN_JP_EquityOptionPercentInput)
		{
			__EQ_OP_IN_JP_ = __eq_op_sh_jp;
			__EQ_OP_IN_JP_._EquityOptionPercentInput_ = this;
			TypedExtension = RuleSet.__EQ_OP_IN_JP_EquityOptionPercentInput;

			OTC_or_XCH = new __EQ_OP_IN_JP_EquityOptionPercentInput__OTC_or_XCH(this);
			
			// The shared supplement is created on the OP_IN parent after this instance has
			// registered and made OTC_or_XCH.
			_equityOptionPercentInput_ = new __EQ_OP_IN_EquityOptionPercentInput_(__EQ_OP_IN_JP_.__EQ_OP_IN_);
		}

		public override void Delete()
		{
			// The shared part goes first, in the reverse of the constructor's order.
			_equityOptionPercentInput_.Delete();
			_equityOptionPercentInput_ = null;
			
			OTC_or_XCH.Delete();
			OTC_or_XCH = null;
			
			TypedExtension = null;
			// Clearing the back-link lets a later SetTypedVariables create a fresh supplement.
			__EQ_OP_IN_JP_._EquityOptionPercentInput_ = null;
			__EQ_OP_IN_JP_ = null;
			base.Delete();
		}
	}

	public class __EQ_OP_IN_JP_EquityOptionPercentInput__OTC_or_XCH : TypedPropertyInstance_String
	{
		public __EQ_OP_IN_JP_EquityOptionPercentInput_ __EQ_OP_IN_JP_EquityOptionPercentInput_;
		
		
		public __EQ_OP_IN_JP_EquityOptionPercentInput__OTC_or_XCH(__EQ_OP_IN_JP_EquityOptionPercentInput_ __EQ_OP_IN_JP_EquityOptionPercentInput_) : base(__EQ_OP_IN_JP_EquityOptionPercentInput_, __EQ_OP_IN_JP_EquityOptionPercentInput_.TypedExtension.OTC_or_XCH)
		{
			this.__EQ_OP_IN_JP_EquityOptionPercentInput_ = __EQ_OP_IN_JP_EquityOptionPercentInput_;
		}

		public override void Delete()
		{
			__EQ_OP_IN_JP_EquityOptionPercentInput_ = null;
			base.Delete();
		}
	}
}
