/*
 * Holds the per-document instance of the EQ_DS extension. The constructor registers it on its
 * __EQ_ parent, takes the definitions from RuleSet.__EQ_DS and builds one typed property instance
 * per definition. Delete deletes and nulls each property and clears the parent's back-reference
 * before the base cleanup runs. The remaining members choose between _SH_ and _IN_ for open units,
 * copy in an upcoming-dividend payer, and fill the year count and date range from a data table.
 */
using System;
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_DS_: TypedExtensionInstance
	{
		// ====================================================================
		// Inherited extension instances
		public __EQ_ __EQ;

		// ====================================================================
		// Reference to the actual typed extension
		public __EQ_DS TypedExtension;

		// ====================================================================
		// Typed property instances
		public __EQ_DS__LEPayingVariableUpcomingDividends LEPayingVariableUpcomingDividends;
		public __EQ_DS__LEReceivingVariableUpcomingDividends LEReceivingVariableUpcomingDividends;
		public __EQ_DS__LEPayingFixedNegociatedDividends LEPayingFixedNegociatedDividends;
		public __EQ_DS__LEReceivingFixedNegociatedDividends LEReceivingFixedNegociatedDividends;
		public __EQ_DS__NumberOfYears NumberOfYears;
		public __EQ_DS__StartOn StartOn;
		public __EQ_DS__EndOn EndOn;
		public __EQ_DS__OpenUnits_XmlOnly_ReadOnly OpenUnits_XmlOnly_ReadOnly;
		public __EQ_DS__SettlementCurrency SettlementCurrency;
		public __EQ_DS__DealDescription DealDescription;
		public __EQ_DS__TradeDirectionDiagram TradeDirectionDiagram;

		// ====================================================================
		// Inheriting extension instances
		public __EQ_DS_SH_ _SH_;
		public __EQ_DS_IN_ _IN_;
		public __EQ_EU_DS_ _EU_;
		public __EQ_JP_DS_ _JP_;

		// ====================================================================
		public IContributor__of__EQ_DS_OpenUnits_ _Contributor__of__EQ_DS_OpenUnits_ { get { if (TrueForShare__OR__FalseForIndex()) { return _SH_; } return _IN_; } }

		// ====================================================================
		public __EQ_DS_OpenUnits_ _OpenUnits_ { get { return _Contributor__of__EQ_DS_OpenUnits_._OpenUnits_; } }

		// ====================================================================
		public __EQ_DS_(__EQ_ __eq) : base(__eq, __eq.RuleSet.__EQ_DS)
		{
			__EQ = __eq;
			__EQ._DS_ = this;
			// TypedExtension must be set before the property instances below, because each of
			// their constructors reads its definition from __eq_ds_.TypedExtension.
			TypedExtension = RuleSet.__EQ_DS;
			LEPayingVariableUpcomingDividends = new __EQ_DS__LEPayingVariableUpcomingDividends(this);
			LEReceivingVariableUpcomingDividends = new __EQ_DS__LEReceivingVariableUpcomingDividends(this);
			LEPayingFixedNegociatedDividends = new __EQ_DS__LEPayingFixedNegociatedDividends(this);
			LEReceivingFixedNegociatedDividends = new __EQ_DS__LEReceivingFixedNegociatedDividends(this);
			NumberOfYears = new __EQ_DS__NumberOfYears(this);
			StartOn = new __EQ_DS__StartOn(this);
			EndOn = new __EQ_DS__EndOn(this);
			OpenUnits_XmlOnly_ReadOnly = new __EQ_DS__OpenUnits_XmlOnly_ReadOnly(this);
			SettlementCurrency = new __EQ_DS__SettlementCurrency(this);
			DealDescription = new __EQ_DS__DealDescription(this);
			TradeDirectionDiagram = new __EQ_DS__TradeDirectionDiagram(this);
		}

		/// <summary>
		/// Every property field is left null afterwards, so no member of this instance may be used
		/// after Delete.
		/// </summary>
		public override void Delete()
		{
			LEPayingVariableUpcomingDividends.Delete();
			LEPayingVariableUpcomingDividends = null;
			LEReceivingVariableUpcomingDividends.Delete();
			LEReceivingVariableUpcomingDividends = null;
			LEPayingFixedNegociatedDividends.Delete();
			LEPayingFixedNegociatedDividends = null;
			LEReceivingFixedNegociatedDividends.Delete();
			LEReceivingFixedNegociatedDividends = null;
			NumberOfYears.Delete();
			NumberOfYears = null;
			StartOn.Delete();
			StartOn = null;
			EndOn.Delete();
			EndOn = null;
			OpenUnits_XmlOnly_ReadOnly.Delete();
			OpenUnits_XmlOnly_ReadOnly = null;
			SettlementCurrency.Delete();
			SettlementCurrency = null;
			DealDescription.Delete();
			DealDescription = null;
			TradeDirectionDiagram.Delete();
			TradeDirectionDiagram = null;
			TypedExtension = null;
			__EQ._DS_ = null;
			__EQ = null;
			base.Delete();
		}
		

		public void Update(string lePayingVariableUpcomingDividends)
		{
			// A null argument leaves the current value untouched; an empty string is still
			// assigned.
			if (lePayingVariableUpcomingDividends!=null)
			{
				LEPayingVariableUpcomingDividends.Value = lePayingVariableUpcomingDividends;
			}
		}
		public bool TrueForShare__OR__FalseForIndex ()
		{
			// _SH_ is tested first, so the result is true when both are set; when neither is set,
			// a plain Exception is thrown.
			if(_SH_ != null)
			return true;
			else if (_IN_ != null)
			return false;
			else
			throw new Exception();
		}

		public void Set_NumberOfYears_StartOn_and_EndOn(System.Data.DataTable dataTable)
		{
			// An empty table resets the fields to zero years and no dates.
			if (dataTable.Rows.Count == 0)
			{
				NumberOfYears.ValueInteger = 0;
				StartOn.ValueDate = null;
				EndOn.ValueDate = null;
				return;
			}
			// Each row counts as one year. For example, three rows give NumberOfYears 3, StartOn
			// from row 0 and EndOn from row 2, so the rows must already be in date order.
			NumberOfYears.ValueInteger = dataTable.Rows.Count;
			// A DBNull StartDate becomes a null date; any other value must be a DateTime, or the
			// cast throws InvalidCastException.
			if (dataTable.Rows[0].IsNull("StartDate"))
			{
				StartOn.ValueDate = null;
			}
			else
			{
				StartOn.ValueDate = (DateTime)dataTable.Rows[0]["StartDate"];
			}

			int i = dataTable.Rows.Count - 1;
			if (dataTable.Rows[i].IsNull("EndDate"))
			{
				EndOn.ValueDate = null;
			}
			else
			{
				EndOn.ValueDate = (DateTime)dataTable.Rows[i]["EndDate"];
			}
		}
	}
}
