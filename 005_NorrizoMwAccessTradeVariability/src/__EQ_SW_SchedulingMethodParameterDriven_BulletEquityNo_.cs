/*
 * Per-trade instance of the BulletEquityNo extension under the parameter-driven scheduling method,
 * holding five properties for the return leg's valuation frequency and interim payment dates. The
 * periodicity combo drives the others. A GUI change splits it into period and multiplier, pushes
 * it to the shared equity-leg periodicity and the fixed-rate leg, refreshes the roll convention
 * and recomputes dates on the owning __EQ_SW_. On XML load, the period property rebuilds the
 * periodicity from the two saved parts. The payment offset and business center properties mirror
 * values owned by __EQ_SW_ through change events and detach from them on Delete.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Owns its five property instances: it creates them in the constructor and deletes them in
	/// Delete, and the parent's _BulletEquityNo_ points back here while the instance lives.
	/// </summary>
	public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ :
	             TypedExtensionInstance
	{
		public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo TypedExtension;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter;
		
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_)
			: base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo)
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
			// These back-links are set before the children are built, because the payment-date
			// children walk up through this parent to reach __EQ_SW_ inside their constructors.
			this.__EQ_SW_SchedulingMethodParameterDriven_._BulletEquityNo_ = this;

			// Must be set before any child is created, because each child's base constructor reads
			// its matching property definition from TypedExtension.
			TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo;
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier = new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier(this);
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period = new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period(this);
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity = new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity(this);
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier = new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier(this);
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter = new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter(this);

		}

		/// <summary>
		/// Deletes the children first, which also makes the offset and business-center properties
		/// unsubscribe from __EQ_SW_. It then clears the links in both directions and calls
		/// base.Delete last.
		/// </summary>
		public override void Delete()
		{
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier.Delete();
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier = null;
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter.Delete();
			returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter = null;
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity.Delete();
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity = null;
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier.Delete();
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier = null;
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period.Delete();
			returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period = null;

			TypedExtension = null;
			this.__EQ_SW_SchedulingMethodParameterDriven_._BulletEquityNo_ = null;
			this.__EQ_SW_SchedulingMethodParameterDriven_ = null;

			base.Delete();
		}
	}

	////////////////////////////////////////////////////////////////////////


	public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity :
				 TypedPropertyInstance_ItemList_Constant
	{
		/// <summary>
		/// Its value is split into, and rebuilt from, the separate Period and PeriodMultiplier
		/// properties of the same owner.
		/// </summary>
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_;
		
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity(__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __eq_sw_schedulingMethodParameterDriven_BulletEquityNo_)
			: base(__eq_sw_schedulingMethodParameterDriven_BulletEquityNo_, __eq_sw_schedulingMethodParameterDriven_BulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity)
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = __eq_sw_schedulingMethodParameterDriven_BulletEquityNo_;
		}

		/// <summary>
		/// Clears only the owner link; base.Delete does the rest.
		/// </summary>
		public override void Delete()
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = null;
			base.Delete();
		}
		
		/// <summary>
		/// Shortcut up the owner chain to the __EQ_SW_; it throws if any link on the way has been
		/// cleared, as happens after Delete.
		/// </summary>
		private __EQ_SW_ __eq_sw_
		{
			get
			{
				return this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_;
			}
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			// The default "1m" is never copied to the shared equity-leg periodicity. Any other
			// choice, such as "3m", is written there unless it already matches, so a later
			// InitializeValue reads it back.
			if (Value != "1m")
			{
				if (__eq_sw_.Info_EquityLegPeriodicity.Value != this.Value)
				{
					__eq_sw_.Info_EquityLegPeriodicity.Value = this.Value;
				}
			}
			// Rewrites both XML parts from the new periodicity. The false flag matches the one
			// passed to the inverse conversion during loading.
			PeriodicityXmlSavingValues _periodicityXmlSavingValues = __EQ_SW_.ConvertPeriodicityToXmlSavingValues(Value, false);
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period.Value = _periodicityXmlSavingValues.Period;
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier.Value = _periodicityXmlSavingValues.PeriodMultiplier;

			// The roll convention property is reached only when both the BEFR_ instance and its
			// RCReturnGui contributor exist. Its item list is rebuilt before its value is
			// initialized, so the value is chosen from the new list.
			__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_ = this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_._BEFR_;
			if (__eq_sw_schedulingMethodParameterDriven_BEFR_ != null)
			{
				IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ _Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ = __eq_sw_schedulingMethodParameterDriven_BEFR_._Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_;
				if (_Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ != null)
				{
					__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention __eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention = _Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention;
					__eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention.InitializeItemList();
					__eq_sw_schedulingMethodParameterDriven_BEFR_RCReturnGui__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention.InitializeValue();
				}
			}
			// Keeps the fixed-rate leg's interestLeg_Periodicity equal to this value, but only
			// while both the _FixedRate_ and its _No_ instances exist.
			if (this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_ != null)
			{
				if (this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_._No_ != null)
				{
					this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_._No_.interestLeg_Periodicity.Value = this.Value;
				}
			}
			// Dates are recomputed last, after every dependent value above has been updated.
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.ComputeDates();
		}

		/// <summary>
		/// Pulls the value from the shared equity-leg periodicity. A null or empty value there
		/// leaves the current value, for example "1m", untouched, and an equal value is not
		/// reassigned.
		/// </summary>
		public override void InitializeValue()
		{
			string _value = __eq_sw_.Info_EquityLegPeriodicity.Value;
			if (!string.IsNullOrEmpty(_value))
			{
				if (Value != _value)
				{
					Value = _value;
				}
			}	
		}

		/// <summary>
		/// Returns true after showing a message box when listed expiries are on and the new value
		/// ends in "d" or "w". For example "1d", "1w" and "2w" take this path while "1m" does not;
		/// every other case returns false. newValue must be a non-null string for the cast and
		/// EndsWith to work.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if (__eq_sw_.IsListedExpiries.ValueBoolean)
			{
				if (((string)newValue).EndsWith("d") || ((string)newValue).EndsWith("w"))
				{
					MessageBox.Show("Daily (D) and Weekly (W) periodicities are not allowed for Listed-Like Expiry Equity Swaps.", "Wrong Periodicity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return true;
				}
			}
			return false;
		}
	}

	////////////////////////////////////////////////////////////////////////


	public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier :
				 TypedPropertyInstance_String
	{
		/// <summary>
		/// Holds the multiplier part of the valuation frequency; the periodicity combo writes it,
		/// and the Period property reads it during loading.
		/// </summary>
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_;
		
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier(__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_)
			: base(__eq_sw_schedulingMethodParameterDriven_bulletEquityNo_, __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier)
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_;
		}

		public override void Delete()
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = null;
			base.Delete();
		}
	}

	////////////////////////////////////////////////////////////////////////


	public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period :
				 TypedPropertyInstance_String
	{
		/// <summary>
		/// Holds the period part of the valuation frequency; its load hook rebuilds the combined
		/// periodicity.
		/// </summary>
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_;
		
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period(__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_)
			: base(__eq_sw_schedulingMethodParameterDriven_bulletEquityNo_, __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Period)
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_;
		}

		public override void Delete()
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = null;
			base.Delete();
		}
		
		/// <summary>
		/// Runs when period is loaded from XML and uses whatever multiplier is current at that
		/// moment, so the rebuilt periodicity is right only if periodMultiplier was loaded first.
		/// The converter takes period first, then multiplier.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			string _item = this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_PeriodMultiplier.Value;
			string _item2 = this.Value;
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity.Value = __EQ_SW_.ConvertXmlSavingValuesToPeriodicity(_item2, _item, false);
		}
	}

	////////////////////////////////////////////////////////////////////////
	// returnLeg/rateOfReturn/paymentDates/paymentDatesInterim/relativeDates/periodMultiplier
	public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier :
				 TypedPropertyInstance_String
	{
		/// <summary>
		/// Mirrors __EQ_SW_.EquityPaymentOffset both when initialized and on each of its change
		/// events.
		/// </summary>
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_;
		
		private __EQ_SW__EquityPaymentOffset equityPaymentOffset;

		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier(__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_)
			: base(__eq_sw_schedulingMethodParameterDriven_bulletEquityNo_, __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_PeriodMultiplier)
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_;

			equityPaymentOffset = this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.EquityPaymentOffset;
			// This subscription keeps the instance referenced from EquityPaymentOffset until
			// Delete removes it.
			equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
		}

		public override void Delete()
		{
			// A new delegate for the same method and target compares equal to the one that was
			// added, so this removal finds and removes it.
			equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
			equityPaymentOffset = null;
			
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = null;
			base.Delete();
		}

		private void EquityPaymentOffset_ValueChangedEvent()
		{
			// Runs on each EquityPaymentOffset change and copies its value as is.
			Value = equityPaymentOffset.Value;
		}

		/// <summary>
		/// Performs the same copy as the handler; unlike the periodicity's InitializeValue, it does
		/// not skip empty values.
		/// </summary>
		public override void InitializeValue()
		{
			Value = equityPaymentOffset.Value;
		}
	}

	////////////////////////////////////////////////////////////////////////
	// returnLeg/rateOfReturn/paymentDates/paymentDatesInterim/relativeDates/businessCenters/businessCenter
	public class __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter :
				 TypedPropertyInstance_String
	{
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_;

		/// <summary>
		/// Source value that this property mirrors through the subscription made in the
		/// constructor.
		/// </summary>
		private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;
		
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo__returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_businessCenter(__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_)
			: base(__eq_sw_schedulingMethodParameterDriven_bulletEquityNo_, __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDatesInterim_relativeDates_businessCenters_BusinessCenter)
		{
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = __eq_sw_schedulingMethodParameterDriven_bulletEquityNo_;

			monetaryBusinessCenter = this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
			monetaryBusinessCenter.ValueChangedEvent += new EventDelegate(equityBusinessCenter_ValueChangedEvent);
		}

		public override void Delete()
		{
			// Removes the handler added in the constructor; delegate equality on method and target
			// makes the new instance match.
			monetaryBusinessCenter.ValueChangedEvent -= new EventDelegate(equityBusinessCenter_ValueChangedEvent);
			monetaryBusinessCenter = null;
			
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ = null;
			base.Delete();
		}

		/// <summary>
		/// Subscribed to MonetaryBusinessCenter in the constructor; copies that value here on every
		/// change.
		/// </summary>
		private void equityBusinessCenter_ValueChangedEvent()
		{
			this.Value = monetaryBusinessCenter.Value;
		}

		/// <summary>
		/// Data flows the other way here: a business center read from XML is handed to
		/// MonetaryBusinessCenter instead of being overwritten by it.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			monetaryBusinessCenter.InitializeDuringTheLoading(this.Value);
		}

		/// <summary>
		/// Takes the current MonetaryBusinessCenter value without checking for empty.
		/// </summary>
		public override void InitializeValue()
		{
			Value = monetaryBusinessCenter.Value;
		}
	}
}
