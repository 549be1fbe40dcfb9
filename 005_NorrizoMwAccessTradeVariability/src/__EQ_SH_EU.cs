/*
 * Defines the Europe-share branch, which has two parents. __EQ_SH_EU is a multi-inheriting
 * rule-set extension identified as EU under __EQ_SH and as SH under __EQ_EU, and it is linked into
 * both. __EQ_SH_EU_ is its per-trade instance, linked as __EQ_SH_._EU_ and __EQ_EU_._SH.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SH_EU : MultiInheritingModeDocumentTypeExtension
	{
		#region Navigational_Properties

		public __EQ_SH				__EQ_SH;
		public __EQ_EU				__EQ_EU;

		#endregion

		#region Local_Properties

		public __EQ_OP_SH_EU		_OP;
		public __EQ_VS_SH_EU		_VS;
		public __EQ_DS_SH_EU		_DS;
		public __EQ_SW_SH_EU		_SW;
		public __EQ_VO_SH_EU		_VO;

		#endregion

		#region Constructors

		public __EQ_SH_EU(RuleSet dataStorage)
			: base(dataStorage,
			       "EQ_SH_EU",
			       new MultiInheritedDocumentTypeExtensionIdentification[]
				       {
					       new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "EU"),
					       new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "SH")
				       })
		{
			__EQ_SH = dataStorage.__EQ_SH;
			__EQ_SH._EU = this;

			__EQ_EU = dataStorage.__EQ_EU;
			__EQ_EU._SH = this;
		}

		#endregion
	}

	public class __EQ_SH_EU_ : TypedExtensionInstance
	{
		#region Navigational_Properties

		public __EQ_SH_				__EQ_SH;
		public __EQ_EU_				__EQ_EU;

		public __EQ_SH_EU			TypedExtension;

		public __EQ_OP_SH_EU_		_OP_;
		public __EQ_VS_SH_EU_		_VS_;
		public __EQ_DS_SH_EU_		_DS_;
		public __EQ_SW_SH_EU_		_SW_;
		public __EQ_VO_SH_EU_		_VO_;

		#endregion

		#region Constructors

		/// <summary>
		/// Only the share parent is handed to the base constructor; the Europe parent is linked
		/// here.
		/// </summary>
		public __EQ_SH_EU_(__EQ_SH_ __eq_sh,
		                   __EQ_EU_ __eq_eu)
			: base(__eq_sh, __eq_sh.RuleSet.__EQ_SH_EU)
		{
			__EQ_SH		= __eq_sh;
			__EQ_SH._EU_ = this;

			__EQ_EU		= __eq_eu;
			__EQ_EU._SH	= this;

			TypedExtension = RuleSet.__EQ_SH_EU;
		}

		public __EQ_SH_EU_(_MasterAgreementSelecting_ _mas_)
			: this(_mas_.___._EQ_._SH_, _mas_.___._EQ_._EU_)
		{
		}

		/// <summary>
		/// Clears the back-links in both parents before the base cleanup runs.
		/// </summary>
		public override void Delete()
		{
			TypedExtension = null;

			__EQ_EU._SH = null;
			__EQ_EU = null;

			__EQ_SH._EU_ = null;
			__EQ_SH = null;

			base.Delete();
		}

		#endregion
	}
}
