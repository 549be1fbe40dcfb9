/*
 * Defines the share branch of the equity document type. __EQ_SH is the rule-set extension,
 * registered under __EQ with code EQ_SH and linked as __EQ._SH. __EQ_SH_ is its per-trade
 * instance, linked as the parent's __EQ_._SH_.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SH : MonoInheritingModeDocumentTypeExtension
	{
		#region Navigational_Properties

		public __EQ					__EQ;

		#endregion

		#region Local_Properties

		public __EQ_SH_AEJ			_AEJ;
		public __EQ_SH_AM			_AM;
		public __EQ_SH_EU			_EU;
		public __EQ_SH_JP			_JP;
		public __EQ_SH_EMEA			_EMEA;

		public __EQ_OP_SH			_OP;
		public __EQ_VS_SH			_VS;
		public __EQ_DS_SH			_DS;
		public __EQ_SW_SH			_SW;
		public __EQ_VO_SH			_VO;

		#endregion

		#region Constructors

		public __EQ_SH(RuleSet dataStorage)
			: base(dataStorage, "EQ_SH", dataStorage.__EQ, "SH")
		{
			__EQ = dataStorage.__EQ;
			__EQ._SH = this;
		}

		#endregion
	}

	public class __EQ_SH_ : TypedExtensionInstance
	{
		#region Navigational_Properties

		public __EQ_				__EQ;
		public __EQ_SH TypedExtension;

		public __EQ_OP_SH_			_OP;
		public __EQ_VS_SH_			_VS;
		public __EQ_DS_SH_			_DS;
		public __EQ_SW_SH_			_SW;
		public __EQ_VO_SH_			_VO;

		public __EQ_SH_AEJ_			_AEJ_;
		public __EQ_SH_AM_			_AM_;
		public __EQ_SH_EU_			_EU_;
		public __EQ_SH_JP_			_JP_;
		public __EQ_SH_EMEA_		_EMEA_;

		#endregion

		#region Local_Properties

		private bool isAlreadyDeleted;

		#endregion

		#region Constructors

		public __EQ_SH_(__EQ_ __eq)
			: base(__eq, __eq.RuleSet.__EQ_SH)
		{
			__EQ		= __eq;
			__EQ._SH_	= this;

			TypedExtension = RuleSet.__EQ_SH;
		}

		/// <summary>
		/// Resolves the parent from the master agreement's ___._EQ_ instance.
		/// </summary>
		public __EQ_SH_(_MasterAgreementSelecting_ _mas_)
			: this(_mas_.___._EQ_)
		{
		}

		/// <summary>
		/// A second call returns at once; the flag is set only after base.Delete completes.
		/// </summary>
		public override void Delete()
		{
			if (isAlreadyDeleted)
			{
				return;
			}

			TypedExtension = null;

			__EQ._SH_ = null;
			__EQ = null;

			base.Delete();

			isAlreadyDeleted = true;
		}

		#endregion
	}
}
