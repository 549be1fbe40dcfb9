/*
 * Declares three optional SWBML fallback elements of an index option, each as a definition built
 * once per RuleSet paired with a per-trade instance. Each definition registers itself on the
 * __EQ_OP_IN definition and hands its Has... flag to the base, and writes a value-less element
 * after the first preceding sibling that exists. Those sibling lists refer to one another, so the
 * RuleSet must build ExchangeTradedContractNearest, then MultipleExchangeIndexAnnexFallback, then
 * ComponentSecurityIndexAnnexFallback. Each per-trade instance links itself into its parent
 * __EQ_OP_IN_ and undoes that link on Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	// The index option fallbacks: each is an element holding "true", present in the SWBML while
	// its Has... flag of __EQ_OP_IN is set (see the __EQ_OP_IN__Has... typed properties).

	public class __EQ_OP_IN_ExchangeTradedContractNearest : BaseSupplementExtensionOptional
	{
		public __EQ_OP_IN __EQ_OP_IN;
		/// <summary>
		/// The element has no control and no value of its own; only its presence is written.
		/// </summary>
		public Property_WithoutControl_WithoutValue ExchangeTradedContractNearest;

		public __EQ_OP_IN_ExchangeTradedContractNearest(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_IN_ExchangeTradedContractNearest", ruleSet.__EQ_OP_IN, "ExchangeTradedContractNearest", ruleSet.__EQ_OP_IN.HasExchangeTradedContractNearest)
		{
			this.__EQ_OP_IN = ruleSet.__EQ_OP_IN;
			this.__EQ_OP_IN._ExchangeTradedContractNearest = this;

			// Follows the nodes that come before it in the transaction supplement, the first
			// existing one in this list.
			ExchangeTradedContractNearest = new Property_WithoutControl_WithoutValue(this, "ExchangeTradedContractNearest",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "exchangeTradedContractNearest", "true", new XmlAttributeDefinition_None(),
					new IPropertyIdentifying[] { RuleSet.__EQ_OP.equityPremium }, null)));
		}
	}

	public class __EQ_OP_IN_ExchangeTradedContractNearest_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_OP_IN_ExchangeTradedContractNearest TypedExtension;

		public __EQ_OP_IN_ExchangeTradedContractNearest_(__EQ_OP_IN_ __eq_op_in_)
			: base(__eq_op_in_, __eq_op_in_.RuleSet.__EQ_OP_IN_ExchangeTradedContractNearest)
		{
			this.__EQ_OP_IN_ = __eq_op_in_;
			this.__EQ_OP_IN_._ExchangeTradedContractNearest_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_IN_ExchangeTradedContractNearest;
		}

		public override void Delete()
		{
			this.TypedExtension = null;
			// Clearing the parent's slot keeps the parent from reaching a deleted instance.
			this.__EQ_OP_IN_._ExchangeTradedContractNearest_ = null;
			this.__EQ_OP_IN_ = null;
			base.Delete();
		}
	}

	public class __EQ_OP_IN_MultipleExchangeIndexAnnexFallback : BaseSupplementExtensionOptional
	{
		public __EQ_OP_IN __EQ_OP_IN;
		public Property_WithoutControl_WithoutValue MultipleExchangeIndexAnnexFallback;

		/// <summary>
		/// Reads RuleSet.__EQ_OP_IN_ExchangeTradedContractNearest below, so that definition must
		/// already be on the RuleSet or a NullReferenceException is thrown.
		/// </summary>
		public __EQ_OP_IN_MultipleExchangeIndexAnnexFallback(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_IN_MultipleExchangeIndexAnnexFallback", ruleSet.__EQ_OP_IN, "MultipleExchangeIndexAnnexFallback", ruleSet.__EQ_OP_IN.HasMultipleExchangeIndexAnnexFallback)
		{
			this.__EQ_OP_IN = ruleSet.__EQ_OP_IN;
			this.__EQ_OP_IN._MultipleExchangeIndexAnnexFallback = this;

			// Follows the nodes that come before it in the transaction supplement, the first
			// existing one in this list.
			MultipleExchangeIndexAnnexFallback = new Property_WithoutControl_WithoutValue(this, "MultipleExchangeIndexAnnexFallback",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "multipleExchangeIndexAnnexFallback", "true", new XmlAttributeDefinition_None(),
					new IPropertyIdentifying[] { RuleSet.__EQ_OP_IN_ExchangeTradedContractNearest.ExchangeTradedContractNearest, RuleSet.__EQ_OP.equityPremium }, null)));
		}
	}

	public class __EQ_OP_IN_MultipleExchangeIndexAnnexFallback_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_OP_IN_MultipleExchangeIndexAnnexFallback TypedExtension;

		public __EQ_OP_IN_MultipleExchangeIndexAnnexFallback_(__EQ_OP_IN_ __eq_op_in_)
			: base(__eq_op_in_, __eq_op_in_.RuleSet.__EQ_OP_IN_MultipleExchangeIndexAnnexFallback)
		{
			this.__EQ_OP_IN_ = __eq_op_in_;
			this.__EQ_OP_IN_._MultipleExchangeIndexAnnexFallback_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_IN_MultipleExchangeIndexAnnexFallback;
		}

		public override void Delete()
		{
			this.TypedExtension = null;
			this.__EQ_OP_IN_._MultipleExchangeIndexAnnexFallback_ = null;
			this.__EQ_OP_IN_ = null;
			base.Delete();
		}
	}

	public class __EQ_OP_IN_ComponentSecurityIndexAnnexFallback : BaseSupplementExtensionOptional
	{
		public __EQ_OP_IN __EQ_OP_IN;
		public Property_WithoutControl_WithoutValue ComponentSecurityIndexAnnexFallback;

		/// <summary>
		/// Depends on both earlier fallback definitions being on the RuleSet, since its sibling
		/// list reads them.
		/// </summary>
		public __EQ_OP_IN_ComponentSecurityIndexAnnexFallback(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_IN_ComponentSecurityIndexAnnexFallback", ruleSet.__EQ_OP_IN, "ComponentSecurityIndexAnnexFallback", ruleSet.__EQ_OP_IN.HasComponentSecurityIndexAnnexFallback)
		{
			this.__EQ_OP_IN = ruleSet.__EQ_OP_IN;
			this.__EQ_OP_IN._ComponentSecurityIndexAnnexFallback = this;

			// Follows the nodes that come before it in the transaction supplement, the first
			// existing one in this list.
			ComponentSecurityIndexAnnexFallback = new Property_WithoutControl_WithoutValue(this, "ComponentSecurityIndexAnnexFallback",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "componentSecurityIndexAnnexFallback", "true", new XmlAttributeDefinition_None(),
					new IPropertyIdentifying[] { RuleSet.__EQ_OP_IN_MultipleExchangeIndexAnnexFallback.MultipleExchangeIndexAnnexFallback, RuleSet.__EQ_OP_IN_ExchangeTradedContractNearest.ExchangeTradedContractNearest, RuleSet.__EQ_OP.equityPremium }, null)));
		}
	}

	public class __EQ_OP_IN_ComponentSecurityIndexAnnexFallback_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_OP_IN_ComponentSecurityIndexAnnexFallback TypedExtension;

		public __EQ_OP_IN_ComponentSecurityIndexAnnexFallback_(__EQ_OP_IN_ __eq_op_in_)
			: base(__eq_op_in_, __eq_op_in_.RuleSet.__EQ_OP_IN_ComponentSecurityIndexAnnexFallback)
		{
			this.__EQ_OP_IN_ = __eq_op_in_;
			this.__EQ_OP_IN_._ComponentSecurityIndexAnnexFallback_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_IN_ComponentSecurityIndexAnnexFallback;
		}

		public override void Delete()
		{
			this.TypedExtension = null;
			// Same unlinking as the other two fallback instances.
			this.__EQ_OP_IN_._ComponentSecurityIndexAnnexFallback_ = null;
			this.__EQ_OP_IN_ = null;
			base.Delete();
		}
	}

}
