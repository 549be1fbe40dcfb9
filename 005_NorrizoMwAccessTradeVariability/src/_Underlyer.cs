namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The underlyer of an option, a dividend swap, a variance or a volatility swap, the twin of
	/// __EQ_SW_Underlyer: underlyer/singleUnderlyer/{0}/instrumentId, where {0} is the tag of the
	/// subscribing ("equity" or "index") and the parent and preceding nodes come from it too;
	/// the instrument id is the RIC of the chosen underlying.
	/// </summary>
	public class _Underlyer : BaseSharedInfoExtensionExNihilo
	{
		public Property_WithoutControl_WithoutValue underlyer;
		public Property_WithoutControl_WithoutValue singleUnderlyer;
		public Property_WithoutControl_WithoutValue underlyerType;
		public Property_WithoutControl_String InstrumentId;

		public _Underlyer(RuleSet ruleSet)
			: base(ruleSet, "Underlyer")
		{
			underlyer = new Property_WithoutControl_WithoutValue(this, "underlyer", new PropertyXmlAdapter(
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, "underlyer", null)));
			singleUnderlyer = new Property_WithoutControl_WithoutValue(this, "singleUnderlyer", new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, underlyer, "singleUnderlyer")));
			underlyerType = new Property_WithoutControl_WithoutValue(this, "underlyerType", new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, singleUnderlyer, "{0}")));
			InstrumentId = new Property_WithoutControl_String(this, "InstrumentId", new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, underlyerType, "instrumentId",
					new XmlAttributeDefinition_Unique("instrumentIdScheme", "http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0"),
					new XmlValueExtractor_NodeValue())),
				IsValuePropagatedToTradeSetLegs.False);
		}
	}

	public class _Underlyer_ : TypedExtensionInstance
	{
		public IContributor__of__Underlyer_ Contributor;
		public _Underlyer TypedExtension;
		public _Underlyer__InstrumentId InstrumentId;

		/// <summary>The contributor is the typed instance of the extension subscribing to the underlyer.</summary>
		public _Underlyer_(IContributor__of__Underlyer_ contributor)
			: base((TypedExtensionInstance)contributor, ((TypedExtensionInstance)contributor).RuleSet._Underlyer)
		{
			Contributor = contributor;
			TypedExtension = RuleSet._Underlyer;
			InstrumentId = new _Underlyer__InstrumentId(this);
		}

		public override void Delete()
		{
			InstrumentId.Delete();
			InstrumentId = null;
			TypedExtension = null;
			Contributor = null;
			base.Delete();
		}
	}

	/// <summary>The RIC of the underlying chosen in the master agreement selection.</summary>
	public class _Underlyer__InstrumentId : TypedPropertyInstance_String
	{
		public _Underlyer_ _Underlyer_;
		private _MasterAgreementSelectingEQ__ReutersCode reutersCode;

		public _Underlyer__InstrumentId(_Underlyer_ _underlyer_)
			: base(_underlyer_, _underlyer_.TypedExtension.InstrumentId)
		{
			_Underlyer_ = _underlyer_;
			reutersCode = _underlyer_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
			// Every change of the RIC is copied here; Delete removes the handler.
			reutersCode.ValueChangedEvent += InitializeValue;
		}

		public override void Delete()
		{
			reutersCode.ValueChangedEvent -= InitializeValue;
			reutersCode = null;
			_Underlyer_ = null;
			base.Delete();
		}

		public override void InitializeValue()
		{
			Value = reutersCode.Value;
		}
	}
}
