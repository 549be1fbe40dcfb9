/*
 * Declares the rule-set extensions (names without a trailing underscore) and the per-document
 * instances (trailing underscore) for the JP branch of EQ and its combinations with OP and SH.
 * Each constructor stores its parents and writes itself into a field of each parent, so links run
 * both ways. Build creates the instance chain from the root down to the OP-SH-JP leaf. The leaf's
 * Delete tears the parents down in reverse order. The leaf's percent-input checkbox creates or
 * deletes the optional percent-input supplement instance.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Registers itself as __EQ._JP in the rule set under the inheritance code "JP".
	/// </summary>
	public class __EQ_JP : MonoInheritingModeDocumentTypeExtension
	{ public __EQ __EQ;
		public __EQ_JP(RuleSet dataStorage) : base(dataStorage, "EQ_JP", dataStorage.__EQ, "JP")
		{ this.__EQ = dataStorage.__EQ; this.__EQ._JP = this;
		}
		
		/// <summary>
		/// Child extensions fill these slots from their own constructors, as __EQ_JP_OP does for
		/// _OP.
		/// </summary>
		public __EQ_JP_OP _OP;
		public __EQ_JP_VS _VS;
		public __EQ_JP_DS _DS;
		public __EQ_JP_SW _SW;
		public __EQ_JP_VO _VO;
		public __EQ_SH_JP _SH;
		public __EQ_IN_JP _IN;
	}
	
	public class __EQ_JP_ : TypedExtensionInstance
	{ public __EQ_ __EQ;
		public __EQ_JP_(__EQ_ __eq) : base(__eq, __eq.RuleSet.__EQ_JP)
		{ this.__EQ = __eq; this.__EQ._JP_ = this;
			// Set after the base call, pointing at the same rule-set extension handed to base.
			TypedExtension = this.RuleSet.__EQ_JP;
		}
		/// <summary>
		/// Resolves the EQ instance through the selecting object's root and delegates to the main
		/// constructor.
		/// </summary>
		public __EQ_JP_(_MasterAgreementSelecting_ _masterAgreementSelecting_) : this(_masterAgreementSelecting_.___._EQ_)
		{}
		public __EQ_JP TypedExtension;
		public __EQ_SH_JP_ _SH;
		public __EQ_IN_JP_ _IN;
		public __EQ_JP_OP_ _OP_;
		public __EQ_JP_VS_ _VS_;
		public __EQ_JP_DS_ _DS_;
		public __EQ_JP_SW_ _SW_;
		public __EQ_JP_VO_ _VO_;
		/// <summary>
		/// Guards against a second Delete. After the first call __EQ is null, so a repeat would
		/// dereference it. The flag is set only after base.Delete returns.
		/// </summary>
		private bool isAlreadyDeleted = false;
		public override void Delete()
		{ if(isAlreadyDeleted) { return; }
			TypedExtension = null;
			this.__EQ._JP_ = null;
			this.__EQ = null;
			base.Delete();
			isAlreadyDeleted = true;
		}
	}
	
	public class __EQ_JP_OP : MultiInheritingModeDocumentTypeExtension
	{ public __EQ_JP __EQ_JP;
		public __EQ_OP __EQ_OP;
		/// <summary>
		/// Inherits from two parents (EQ_JP under "OP", EQ_OP under "JP") and registers itself in
		/// both.
		/// </summary>
		public __EQ_JP_OP(RuleSet dataStorage) : base(dataStorage, "EQ_JP_OP", new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_JP, "OP")
						, new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP, "JP"))
		{ this.__EQ_JP = dataStorage.__EQ_JP; this.__EQ_JP._OP = this;
			this.__EQ_OP = dataStorage.__EQ_OP; this.__EQ_OP._JP = this;
		}
		
		public __EQ_OP_SH_JP _SH;
		public __EQ_OP_IN_JP _IN;
	}
	
	public class __EQ_JP_OP_ : TypedExtensionInstance
	{ public __EQ_JP_ __EQ_JP;
		public __EQ_OP_ __EQ_OP;
		public __EQ_JP_OP_(__EQ_JP_ __eq_JP, __EQ_OP_ __eq_op) : base(__eq_JP, __eq_JP.RuleSet.__EQ_JP_OP)
		{ this.__EQ_JP = __eq_JP; this.__EQ_JP._OP_ = this;
			this.__EQ_OP = __eq_op; this.__EQ_OP._JP_ = this;
			TypedExtension = this.RuleSet.__EQ_JP_OP;
		}
		public __EQ_JP_OP_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._JP_, _mas_.___._EQ_._OP_)
		{}
		public __EQ_JP_OP TypedExtension;
		public __EQ_OP_SH_JP_ _SH_;
		public __EQ_OP_IN_JP_ _IN_;
		/// <summary>
		/// Clears both back-links before nulling its own references, so neither parent keeps
		/// pointing at a deleted instance.
		/// </summary>
		public override void Delete()
		{ TypedExtension = null;
			this.__EQ_OP._JP_ = null; this.__EQ_OP = null;
			this.__EQ_JP._OP_ = null; this.__EQ_JP = null;
			base.Delete();
		}
	}

	public class __EQ_OP_SH_JP : MultiInheritingModeDocumentTypeExtension
	{ public __EQ_OP_SH __EQ_OP_SH;
		public __EQ_SH_JP __EQ_SH_JP;
		public __EQ_JP_OP __EQ_JP_OP;
		/// <summary>
		/// Three parents, each with the code of the missing dimension. All three must already exist
		/// in the rule set.
		/// </summary>
		public __EQ_OP_SH_JP(RuleSet ruleSet) : base(ruleSet, "EQ_OP_SH_JP"
						, new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP_SH, "JP")
						, new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_JP, "OP")
						, new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_OP, "SH"))
		{ this.__EQ_OP_SH = ruleSet.__EQ_OP_SH; this.__EQ_OP_SH._JP = this;
			this.__EQ_SH_JP = ruleSet.__EQ_SH_JP; this.__EQ_SH_JP._OP = this;
			this.__EQ_JP_OP = ruleSet.__EQ_JP_OP; this.__EQ_JP_OP._SH = this;
			// The checkbox is written as swbEquityOptionPercentInput, appended last under
			// swbEquityOptionDetails. Its value comes from whether that element is present. It is
			// laid out below LegalEntitySellingTheOptions and is not propagated to trade-set legs.
			this.EquityOptionPercentInput = new Property_CheckBox((Extension) this
						, "EquityOptionPercentInput", "Percent Input", new PropertyXmlAdapter(
						new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet._MasterAgreementSelectingEQ_OP.swbEquityOptionDetails
						, "swbEquityOptionPercentInput", new XmlValueExtractor_ThereNotThere()))
						, new PropertyControlLayout_RelativeToUp(
						this.__EQ_OP_SH.__EQ_OP.LegalEntitySellingTheOptions)
						, IsValuePropagatedToTradeSetLegs.False);
		}
		
		public Property_CheckBox EquityOptionPercentInput;
		public Property_WithoutControl_Boolean IsCashSettlement;
		public __EQ_OP_SH_JP_EquityOptionPercentInput _EquityOptionPercentInput;
		public __EQ_OP_SH_JP_2005 _2005;
		public __EQ_OP_SH_JP_2008 _2008;
	}
	
	public class __EQ_OP_SH_JP_ : TypedExtensionInstance
	{ public __EQ_OP_SH_ __EQ_OP_SH_;
		public __EQ_SH_JP_ __EQ_SH_JP_;
		public __EQ_JP_OP_ __EQ_JP_OP_;
		public __EQ_OP_SH_JP_(__EQ_OP_SH_ __eq_op_sh, __EQ_SH_JP_ __eq_sh_JP, __EQ_JP_OP_ __eq_JP_op) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_SH_JP) 
		{ this.__EQ_OP_SH_ = __eq_op_sh; this.__EQ_OP_SH_._JP_ = this;
			this.__EQ_SH_JP_ = __eq_sh_JP; this.__EQ_SH_JP_._OP_ = this;
			this.__EQ_JP_OP_ = __eq_JP_op; this.__EQ_JP_OP_._SH_ = this;
			TypedExtension = this.RuleSet.__EQ_OP_SH_JP;
			// The checkbox is created before the test below reads its value.
			EquityOptionPercentInput = new __EQ_OP_SH_JP__EquityOptionPercentInput(this);
			NumberOfOptions = this.__EQ_OP_SH_.__EQ_OP_.NumberOfOptions;
			// From here on, each NumberOfOptions change is copied into EconomicalQuantity.
			NumberOfOptions.ValueChangedEvent += NumberOfOptions_ValueChangedEvent;
			// If the checkbox is already on and no supplement instance exists, SetTypedVariables
			// creates one. That constructor stores itself in _EquityOptionPercentInput_.
			if(EquityOptionPercentInput.ValueBoolean && _EquityOptionPercentInput_ == null)
			{ EquityOptionPercentInput.SetTypedVariables();
			}
		}
		
		private void NumberOfOptions_ValueChangedEvent()
		{ this.__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
		}
		
		public __EQ_OP_SH_JP TypedExtension;
		public __EQ_OP_SH_JP__EquityOptionPercentInput EquityOptionPercentInput;
		public __EQ_OP_SH_JP_EquityOptionPercentInput_ _EquityOptionPercentInput_;
		public __EQ_OP_SH_JP_2005_ _2005_;
		public __EQ_OP_SH_JP_2008_ _2008_;
		public __EQ_OP__NumberOfOptions NumberOfOptions;
		/// <summary>
		/// Construction order matters. Each constructor reads the instances made before it through
		/// _mast_.___: root, EQ, then OP/SH/JP, then the three pairs, then the OP-SH-JP leaf.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{ new ___(_mast_); new __EQ_(_mast_.___);
			new __EQ_OP_(_mast_.___._EQ_); new __EQ_SH_(_mast_.___._EQ_); new __EQ_JP_(_mast_.___._EQ_);
			new __EQ_OP_SH_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._SH_);
			new __EQ_SH_JP_(_mast_.___._EQ_._SH_, _mast_.___._EQ_._JP_);
			new __EQ_JP_OP_(_mast_.___._EQ_._JP_, _mast_.___._EQ_._OP_);
			new __EQ_OP_SH_JP_(_mast_.___._EQ_._OP_._SH_, _mast_.___._EQ_._SH_._JP_, _mast_.___._EQ_._JP_._OP_);
		}
		public override void Delete()
		{ _MasterAgreementSelectingTail_ _mast_ = __EQ_JP_OP_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
			// The supplement goes before the checkbox is deleted, and only when both the checked
			// value and the instance are present.
			if(EquityOptionPercentInput.ValueBoolean && _EquityOptionPercentInput_ != null)
			{ EquityOptionPercentInput.ResetTypedVariables(null);
			}
			EquityOptionPercentInput.Delete();
			EquityOptionPercentInput = null;
			this.__EQ_JP_OP_._SH_ = null; this.__EQ_JP_OP_ = null;
			this.__EQ_SH_JP_._OP_ = null; this.__EQ_SH_JP_ = null;
			this.__EQ_OP_SH_._JP_ = null; this.__EQ_OP_SH_ = null;
			TypedExtension = null;
			base.Delete();
			// Parents are deleted in the reverse of Build's order: pairs, then singles, then EQ,
			// then the root.
			_mast_.___._EQ_._JP_._OP_.Delete();
			_mast_.___._EQ_._SH_._JP_.Delete();
			_mast_.___._EQ_._OP_._SH_.Delete();
			_mast_.___._EQ_._JP_.Delete();
			_mast_.___._EQ_._SH_.Delete();
			_mast_.___._EQ_._OP_.Delete();
			_mast_.___._EQ_.Delete();
			_mast_.___.Delete();
		}
	}

	public class __EQ_OP_SH_JP__EquityOptionPercentInput : TypedPropertyInstance_Boolean
	{ public __EQ_OP_SH_JP_ __EQ_OP_SH_JP_;
		public __EQ_OP_SH_JP__EquityOptionPercentInput(__EQ_OP_SH_JP_ __eq_op_sh_jp_)
						: base(__eq_op_sh_jp_, __eq_op_sh_jp_.TypedExtension.EquityOptionPercentInput) 
		{ this.__EQ_OP_SH_JP_ = __eq_op_sh_jp_;
		}
		public override void Delete()
		{ this.__EQ_OP_SH_JP_ = null;
			base.Delete();
		}
		public override void ValueChanged_WhileLoadingFromXml()
		{ __EQ_OP_ __eq_op_ = this.__EQ_OP_SH_JP_.__EQ_OP_SH_.__EQ_OP_;
			// Without an exercise type or its GUI expiry date, HasListedExpiryDateEntry is set to
			// the opposite of the checkbox. A GUI change reuses the same logic.
			if(__eq_op_._ExerciceType_ == null || __eq_op_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate == null)
			{ __eq_op_.HasListedExpiryDateEntry.ValueBoolean = (!ValueBoolean);
			}
		}
		public override void ValueChanged_OccuringInTheGui()
		{ ValueChanged_WhileLoadingFromXml();
		}

		/// <summary>
		/// The new instance registers itself on the owner, which is why its result is not stored
		/// here.
		/// </summary>
		public override void SetTypedVariables()
		{ new __EQ_OP_SH_JP_EquityOptionPercentInput_(this.__EQ_OP_SH_JP_);
		}
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{ this.__EQ_OP_SH_JP_._EquityOptionPercentInput_.Delete();
		}
	}
	
	/// <summary>
	/// Mono-inheriting child of EQ_OP_SH_JP under "2005", carrying a hidden "initialized" boolean.
	/// </summary>
	public class __EQ_OP_SH_JP_2005 : MonoInheritingModeDocumentTypeExtension
	{ public __EQ_OP_SH_JP __EQ_OP_SH_JP;
		public __EQ_OP_SH_JP_2005(RuleSet dataStorage) : base(dataStorage, "EQ_OP_SH_JP_2005", dataStorage.__EQ_OP_SH_JP, "2005")
		{ this.__EQ_OP_SH_JP = dataStorage.__EQ_OP_SH_JP; this.__EQ_OP_SH_JP._2005 = this;
			this.initialized = new Property_WithoutControl_Boolean((Extension) this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
		
		public Property_WithoutControl_Boolean initialized;
	}
	
	public class __EQ_OP_SH_JP_2005_ : TypedExtensionInstance
	{ public __EQ_OP_SH_JP_ __EQ_OP_SH_JP_;
		public __EQ_OP_SH_JP_2005_(__EQ_OP_SH_JP_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_JP_2005)
		{ this.__EQ_OP_SH_JP_ = __eq_op_sh_eu_; this.__EQ_OP_SH_JP_._2005_ = this;
			TypedExtension = this.RuleSet.__EQ_OP_SH_JP_2005;
			initialized = new __EQ_OP_SH_JP_2005__initialized(this);
		}
		
		public __EQ_OP_SH_JP_2005 TypedExtension;
		public __EQ_OP_SH_JP_2005__initialized initialized;
		/// <summary>
		/// Builds the full JP chain first, since the 2005 constructor needs the OP-SH-JP instance
		/// to exist.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{ __EQ_OP_SH_JP_.Build(_mast_);
			new __EQ_OP_SH_JP_2005_(_mast_.___._EQ_._OP_._SH_._JP_);
		}
		public override void Delete()
		{ initialized.Delete();
			initialized = null;
			TypedExtension = null;
			// The path is read before __EQ_OP_SH_JP_ is nulled. Deleting the OP-SH-JP instance at
			// the end cascades through all of its parents.
			_MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_SH_JP_.__EQ_JP_OP_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
			this.__EQ_OP_SH_JP_._2005_ = null; this.__EQ_OP_SH_JP_ = null;
			base.Delete();
			_mast_.___._EQ_._JP_._OP_._SH_.Delete();
		}
	}

	public class __EQ_OP_SH_JP_2005__initialized : TypedPropertyInstance_Boolean
	{ public __EQ_OP_SH_JP_2005_ __EQ_OP_SH_JP_2005_;
		public __EQ_OP_SH_JP_2005__initialized(__EQ_OP_SH_JP_2005_ __eq_op_sh_eu_2005_)
						: base(__eq_op_sh_eu_2005_, __eq_op_sh_eu_2005_.TypedExtension.initialized) 
		{ this.__EQ_OP_SH_JP_2005_ = __eq_op_sh_eu_2005_;
		}
		public override void Delete()
		{ this.__EQ_OP_SH_JP_2005_ = null;
			base.Delete();
		}
		/// <summary>
		/// The empty override assigns no initial value here.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
}
