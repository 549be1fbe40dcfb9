using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using System;
using System.Collections.Generic;
using System.Globalization;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;


namespace Norrizo.MwAccess.TradeVariability
{
	/*
	 * The _MasterAgreementSelectingEQ object
	 */
	public class _MasterAgreementSelectingEQ : MonoInheritingModeMasterAgreementSelectingExtension
	{
		/*
		 * The _MasterAgreementSelectingEQ object references other objects
		 */
		public _MasterAgreementSelecting _MasterAgreementSelecting;

		/*
		 * The _MasterAgreementSelectingEQ object declares its properties
		 */
		public Property_TextEdit_String ReutersCode;
		public Property_TextEdit_String Name;
		public Property_TextEdit_String Isin;
		public Property_TextEdit_String ExchangeCode;
		public Property_TextEdit_String CurrencyCode;
		public Property_TextEdit_String AreaCode;
		
		/*
		 * The _MasterAgreementSelectingEQ object declares its extension hierarchies
		 */
		public _MasterAgreementSelectingEQ_OP _OP;
		public _MasterAgreementSelectingEQ_VS _VS;
		public _MasterAgreementSelectingEQ_DS _DS;
		public _MasterAgreementSelectingEQ_SW _SW;
		public _MasterAgreementSelectingEQ_VO _VO;



		/// <summary>Constructor</summary>
		/// <param name="dataStorage">Instance of the RuleSet</param>
		public _MasterAgreementSelectingEQ(RuleSet dataStorage) :
			base(dataStorage, "MasterAgreementSelectingEQ", dataStorage._MasterAgreementSelecting, "EQ")
		{
			/*
			 * Initialize reference decalartions
			 */
			_MasterAgreementSelecting = RuleSet._MasterAgreementSelecting;

			/*
			 * Initialize a back reference to the Extension higher up in the hierarchy
			 */
			_MasterAgreementSelecting._EQ = this;

			/*
			 * Initialize additional properties reflecting underlying information associated with the terms and condtions
			 */
			ReutersCode = new Property_TextEdit_String
				(
					this, "ReutersCode", "RIC",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/UnderlyingDescription")
					),
					new PropertyControlLayout_TopLeft(_MasterAgreementSelecting._tab__UnderlyingAndAgreement), dataStorage.ColumnName_UnderlyingDescription
				);

			// Name through AreaCode have no XML adapter; they are filled only from the underlying
			// found by its RIC, and each is placed below the one before it.
			Name = new Property_TextEdit_String
				(
					this, "Name", "Name",
					null,
					new PropertyControlLayout_RelativeToUp(ReutersCode)
				);

			Isin = new Property_TextEdit_String
				(
					this, "Isin", "Isin",
					null,
					new PropertyControlLayout_RelativeToUp(Name)
				);

			ExchangeCode = new Property_TextEdit_String
				(
					this, "ExchangeCode", "Exchange",
					null,
					new PropertyControlLayout_RelativeToUp(Isin)
				);

			CurrencyCode = new Property_TextEdit_String
				(
					this, "CurrencyCode", "Currency",
					null,
					new PropertyControlLayout_RelativeToUp(ExchangeCode)
				);

			AreaCode = new Property_TextEdit_String
				(
					this, "AreaCode", "Area",
					null,
					new PropertyControlLayout_RelativeToUp(CurrencyCode)
				);
		}
	}



	/*
	 * The _MasterAgreementSelectingEQ_ object
	 */
	public class _MasterAgreementSelectingEQ_ : TypedExtensionInstance
	{
		/*
		 * The _MasterAgreementSelectingEQ_ object references other objects
		 */
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;

		/*
		 * The _MasterAgreementSelectingEQ_ object has a reference back to its object declaration
		 */
		public _MasterAgreementSelectingEQ TypedExtension;

		/*
		 * The _MasterAgreementSelectingEQ_ object declares its typed property instances
		 */
		public _MasterAgreementSelectingEQ__ReutersCode ReutersCode;
		public _MasterAgreementSelectingEQ__Name Name;
		public _MasterAgreementSelectingEQ__Isin Isin;
		public _MasterAgreementSelectingEQ__ExchangeCode ExchangeCode;
		public _MasterAgreementSelectingEQ__CurrencyCode CurrencyCode;
		public _MasterAgreementSelectingEQ__AreaCode AreaCode;

		public _MasterAgreementSelectingEQ_OP_ _OP_;
		public _MasterAgreementSelectingEQ_VS_ _VS_;
		public _MasterAgreementSelectingEQ_DS_ _DS_;
		public _MasterAgreementSelectingEQ_SW_ _SW_;
		public _MasterAgreementSelectingEQ_VO_ _VO_;

		/*
		 * The _MasterAgreementSelectingEQ_ declares local variables
		 */
		public UnderlyingRow Underlying;

		/*
		 * The _MasterAgreementSelectingEQ_ declares its extension instance hierarchies
		 */
		public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_
		{
			// OP is checked before VS; if both are null the getter throws.
			get
			{
				if (_OP_ != null) { return _OP_._ContributorOfMasterAgreementSelectingTail_; }
				if (_VS_ != null) { return _VS_._ContributorOfMasterAgreementSelectingTail_; }
				throw new Exception();
			}
		}



		/// <summary>Constructor</summary>
		/// <param name="_masterAgreementSelecting">Parent instance object</param>
		public _MasterAgreementSelectingEQ_(_MasterAgreementSelecting_ _masterAgreementSelecting) :
				base(_masterAgreementSelecting, _masterAgreementSelecting.TypedExtension._EQ)
		{
			/*
			 * Initialize reference pointers in parents and in myself
			 */
			_MasterAgreementSelecting_ = _masterAgreementSelecting;
			// Registering on the parent lets the parent's
			// _ContributorOfMasterAgreementSelectingTail_ reach this branch.
			_MasterAgreementSelecting_._EQ_ = this;

			/*
			 * Get my strong typed extension object
			 */
			TypedExtension = RuleSet._MasterAgreementSelectingEQ;

			/*
			 * Generate my typed properties
			 */
			ReutersCode = new _MasterAgreementSelectingEQ__ReutersCode(this);
			Name = new _MasterAgreementSelectingEQ__Name(this);
			Isin = new _MasterAgreementSelectingEQ__Isin(this);
			ExchangeCode = new _MasterAgreementSelectingEQ__ExchangeCode(this);
			CurrencyCode = new _MasterAgreementSelectingEQ__CurrencyCode(this);
			AreaCode = new _MasterAgreementSelectingEQ__AreaCode(this);
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			/*
			 * Invoke all typed properties delete method to delete the dependent data structure
			 */
			ReutersCode.Delete(); ReutersCode = null;
			Name.Delete(); Name = null;
			Isin.Delete(); Isin = null;
			ExchangeCode.Delete(); ExchangeCode = null;
			CurrencyCode.Delete(); CurrencyCode = null;
			AreaCode.Delete(); AreaCode = null;

			/*
			 * Release my back reference to the extension for automatic garbage collection
			 */
			TypedExtension = null;

			/*
			 * Release my back reference to the instance higher up for automatic garbage collection
			 */
			_MasterAgreementSelecting_.Delete();
			// The parent is deleted before its _EQ_ link is cleared, so the parent's Delete still
			// sees this instance.
			_MasterAgreementSelecting_._EQ_ = null;
			_MasterAgreementSelecting_ = null;

			/*
			 * Call my base (must be called last!)
			 */
			base.Delete();
		}



		/// <summary>
		/// Holidays on or after the document's creation value date, kept as DateTime; the value
		/// date itself counts. It needs Underlying set and a value date present.
		/// </summary>
		public List<DateTime> HolidayDays
		{
			get
			{
				/*
				 * Initialize a range of holiday days (from valuation data and afterwards)
				 */
				DateTime validityDataTime = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate.Value;

				/*
				 * Extract the holidays information for all days Now until the end of the time
				 */
				HolidayRow[] holidayRows = Underlying.ExchangeRow.GetHolidayRows();
				List<DateTime> dateList = new List<DateTime>();

				foreach (HolidayRow holidayRow in holidayRows)
				{
					// Dates are stored as "yyyy-MM-dd" text; any other format makes ParseExact
					// throw.
					DateTime holidayDateTime = DateTime.ParseExact(holidayRow.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);

					if (holidayDateTime >= validityDataTime)
					{
						dateList.Add(holidayDateTime);
					}
				}

				/*
				 * That's all folks
				 */
				return dateList;
			}
		}

		/// <summary>
		/// Both bounds are inclusive, and this is not tied to the creation value date. Example:
		/// 2024-12-25 to 2024-12-26 keeps both of those days.
		/// </summary>
		public List<DateTime> HolidayDatesBetweenStartDateAndEndDate(DateTime startDate, DateTime endDate)
		{
			HolidayRow[] holidayRows = Underlying.ExchangeRow.GetHolidayRows();
			//Initialize a range of holiday days (restricted to start and end dates and afterwards)
			List<DateTime> dateList = new List<DateTime>();


			foreach (HolidayRow holidayRow in holidayRows)
			{
				DateTime holidayDateTime = DateTime.ParseExact(holidayRow.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);

				if (startDate <= holidayDateTime && holidayDateTime <= endDate)
				{
					dateList.Add(holidayDateTime);
				}
			}


			//That's all folks
			return dateList;
		}

		/// <summary>
		/// Same filter as HolidayDays, but it returns the raw "yyyy-MM-dd" strings.
		/// </summary>
		public List<string> UnderlyingExchangeHolidays
		{
			get
			{
				/*
				 * Initialize a range of holiday days (from valuation data and afterwards)
				 */
				HolidayRow[] holidayRows = Underlying.ExchangeRow.GetHolidayRows();
				List<string> dateList = new List<string>();
				DateTime validityDataTime = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate.Value;

				foreach (HolidayRow holidayRow in holidayRows)
				{
					DateTime holidayDateTime = DateTime.ParseExact(holidayRow.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);

					if (holidayDateTime >= validityDataTime)
					{
						dateList.Add(holidayRow.Date);
					}
				}

				/*
				 * That's all folks
				 */
				return dateList;
			}
		}

		/// <summary>
		/// Read as it stands from the exchange row of the current underlying.
		/// </summary>
		public string ExpiryDirectionIfHoliday
		{
			get
			{
				return Underlying.ExchangeRow.ExpiryDirectionIfHoliday;
			}
		}
	}



	/// <summary>
	/// The typed property declartion subclass for the _MasterAgreementSelectingEQ_.ReutersCode property
	/// </summary>
	public  class _MasterAgreementSelectingEQ__ReutersCode : TypedPropertyInstance_String
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;


		public _MasterAgreementSelectingEQ__ReutersCode(_MasterAgreementSelectingEQ_ masterAgreementSelectingEQ) :
				base(masterAgreementSelectingEQ, masterAgreementSelectingEQ.TypedExtension.ReutersCode)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelectingEQ_ = masterAgreementSelectingEQ;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingEQ_ = null;

			base.Delete();
		}



		/// <summary>
		/// Define an event that will be triggered when this property changes
		/// </summary>
		public event EventDelegate ValueChangedEvent;



		/// <summary>VARIABILITY EXTENSION ID: 20048ecf98391fff-c31c</summary>
		/// <summary>VARIABILITY EXTENSION COMPLETE ENGLISH NAME: This function completes the underlying information based on the RIC</summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			// The RIC is looked up in the equity reference data; an unknown RIC throws, and no
			// field is changed when that happens.
			_MasterAgreementSelectingEQ_ me = _MasterAgreementSelectingEQ_;

			/*
			 * Get the underlying information if the value is not blank
			 */
			if (Value != "")
			{
				me.Underlying = DocumentTypeInstance.Equity.Underlying.FindByReutersCode(Value);

				if (me.Underlying == null)
				{
					throw new NotSupportedException("The '" + Value + "' Underlying can not be found.");
				}

				me.Name.Value = me.Underlying.Name;
				// A null or empty ISIN is shown as "-", so Isin is blank only when there is no
				// RIC.
				me.Isin.Value = (me.Underlying.IsIsinNull() || me.Underlying.Isin == "" ? "-" : me.Underlying.Isin);
				me.ExchangeCode.Value = me.Underlying.ExchangeCode;
				// Currency and area come from the exchange row, not from the underlying itself.
				me.CurrencyCode.Value = me.Underlying.ExchangeRow.CurrencyCode;
				me.AreaCode.Value = me.Underlying.ExchangeRow.AreaCode;
			}

			/*
			 * Erase all properties if the value is blank
			 */
			else
			{
				me.Name.Value = "";
				me.Isin.Value = "";
				me.ExchangeCode.Value = "";
				me.CurrencyCode.Value = "";
				me.AreaCode.Value = "";
			}

			/*
			 * Get out of here via the definition of events
			 */
			if (ValueChangedEvent != null)
			{
				// The event fires after every dependent field is set, so listeners see a complete
				// underlying.
				ValueChangedEvent();
			}
		}



		/// <summary>VARIABILITY EXTENSION ID: 20048ecf98390ef8-b34b</summary>
		/// <summary>VARIABILITY EXTENSION COMPLETE ENGLISH NAME: This function completes the underlying information based on the RIC</summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			/*
			 * Shared logic
			 */
			ValueChanged_WhileLoadingFromXml();

			/*
			 * Multileg Equity Options
			 */
			if (DocumentTypeInstance?._ProductTypeSelecting_?.BelongsToTradeSet?.Value != "Yes")
			{
				// Only for single trades that are not part of a trade set and have the _AM_ branch
				// present; the counts come from the broker deal.
				if (DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._AM_ != null)
				{
					/*
					 * Get the SW deal details
					 */
					long tradeId = DocumentTypeInstance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.ValueInteger.Value;
					// Without a matching broker deal, the option fields keep their current values.
					if (DocumentTypeInstance.TradeIds__UtsDeals.Count == 0 || !(DocumentTypeInstance.TradeIds__UtsDeals.ContainsKey(tradeId)))
					{
						return;
					}
					UtsDeal dealDetails = DocumentTypeInstance.TradeIds__UtsDeals[tradeId];

					/*
					 * Setup the number of options and the option entitlement according to the currency
					 */
					if (_MasterAgreementSelectingEQ_?.CurrencyCode?.PropertyInstance?.Value == "CAD")
					{
						if (DocumentTypeInstance.__?._EQ_?._OP_?._SH_?.OptionEntitlement != null)
						{
							if (dealDetails.TradeSize.HasValue)
							{
								// For CAD, a size that divides by 100 becomes lots of 100.
								// Example: 2500 gives 25 options with entitlement 100, while 2550
								// gives 2550 options with entitlement 1.
								if (dealDetails.TradeSize.Value % 100m == 0)
								{
									DocumentTypeInstance.__._EQ_._OP_.NumberOfOptions.ValueInteger = Convert.ToInt64(dealDetails.TradeSize.Value / 100);
									DocumentTypeInstance.__._EQ_._OP_._SH_.OptionEntitlement.ValueInteger = 100L;
								}
								else
								{
									DocumentTypeInstance.__._EQ_._OP_.NumberOfOptions.ValueInteger = Convert.ToInt64(dealDetails.TradeSize.Value);
									DocumentTypeInstance.__._EQ_._OP_._SH_.OptionEntitlement.ValueInteger = 1L;
								}
							}
						}
					}
					else
					{
						if (dealDetails.TradeSize.HasValue)
						{
							// For other currencies, each share is one option. The values are only
							// written when they differ, so the change handlers are not triggered
							// for nothing.
							if (DocumentTypeInstance.__._EQ_._OP_.NumberOfOptions.ValueInteger != Convert.ToInt64(dealDetails.TradeSize.Value))
								DocumentTypeInstance.__._EQ_._OP_.NumberOfOptions.ValueInteger = Convert.ToInt64(dealDetails.TradeSize.Value);
						}
						if (DocumentTypeInstance.__._EQ_._OP_._SH_.OptionEntitlement.ValueInteger != 1L)
						{
							DocumentTypeInstance.__._EQ_._OP_._SH_.OptionEntitlement.ValueInteger = 1L;
						}
					}
				}
			}
		}
	}



	/// <summary>
	/// The typed property declartion subclass for the _MasterAgreementSelectingEQ_.Name property
	/// </summary>
	public  class _MasterAgreementSelectingEQ__Name : TypedPropertyInstance_String
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;



		public _MasterAgreementSelectingEQ__Name(_MasterAgreementSelectingEQ_ masterAgreementSelectingEQ) :
				base(masterAgreementSelectingEQ, masterAgreementSelectingEQ.TypedExtension.Name)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelectingEQ_ = masterAgreementSelectingEQ;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingEQ_ = null;

			base.Delete();
		}
	}



	/// <summary>
	/// The typed property declartion subclass for the _MasterAgreementSelectingEQ_.Isin property
	/// </summary>
	public  class _MasterAgreementSelectingEQ__Isin : TypedPropertyInstance_String
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;



		public _MasterAgreementSelectingEQ__Isin(_MasterAgreementSelectingEQ_ masterAgreementSelectingEQ) :
				base(masterAgreementSelectingEQ, masterAgreementSelectingEQ.TypedExtension.Isin)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelectingEQ_ = masterAgreementSelectingEQ;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingEQ_ = null;

			base.Delete();
		}
	}



	/// <summary>
	/// The typed property declartion subclass for the _MasterAgreementSelectingEQ_.ExchangeCode property
	/// </summary>
	public  class _MasterAgreementSelectingEQ__ExchangeCode : TypedPropertyInstance_String
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;



		public _MasterAgreementSelectingEQ__ExchangeCode(_MasterAgreementSelectingEQ_ masterAgreementSelectingEQ) :
				base(masterAgreementSelectingEQ, masterAgreementSelectingEQ.TypedExtension.ExchangeCode)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelectingEQ_ = masterAgreementSelectingEQ;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingEQ_ = null;

			base.Delete();
		}



		/// <summary>
		/// Define an event that will be triggered when this property changes
		/// </summary>
		public event EventDelegate ValueChangedEvent;



		/// <summary>VARIABILITY EXTENSION ID: 20048ecf9839546b-c497</summary>
		/// <summary>VARIABILITY EXTENSION COMPLETE ENGLISH NAME: This function notifies remote objects that the value is changed</summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			/*
			 * Get out of here via the definition of events
			 */
			if (ValueChangedEvent != null)
			{
				ValueChangedEvent();
			}
		}
	}



	/// <summary>
	/// The typed property declartion subclass for the _MasterAgreementSelectingEQ_.CurrencyCode property
	/// </summary>
	public  class _MasterAgreementSelectingEQ__CurrencyCode : TypedPropertyInstance_String
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;



		public _MasterAgreementSelectingEQ__CurrencyCode(_MasterAgreementSelectingEQ_ masterAgreementSelectingEQ) :
				base(masterAgreementSelectingEQ, masterAgreementSelectingEQ.TypedExtension.CurrencyCode)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelectingEQ_ = masterAgreementSelectingEQ;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingEQ_ = null;

			base.Delete();
		}



		/// <summary>
		/// Define an event that will be triggered when this property changes
		/// </summary>
		public event EventDelegate ValueChangedEvent;



		/// <summary>VARIABILITY EXTENSION ID: 20048ecf983971e5-6585</summary>
		/// <summary>VARIABILITY EXTENSION COMPLETE ENGLISH NAME: This functions notifies remote objects that a value has changed</summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			/*
			 * Get out of here via the definition of events
			 */
			if (ValueChangedEvent != null)
			{
				ValueChangedEvent();
			}
		}
	}



	/// <summary>
	/// The typed property declartion subclass for the _MasterAgreementSelectingEQ_.AreaCode property
	/// </summary>
	public  class _MasterAgreementSelectingEQ__AreaCode : TypedPropertyInstance_String
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;



		public _MasterAgreementSelectingEQ__AreaCode(_MasterAgreementSelectingEQ_ masterAgreementSelectingEQ) :
				base(masterAgreementSelectingEQ, masterAgreementSelectingEQ.TypedExtension.AreaCode)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelectingEQ_ = masterAgreementSelectingEQ;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingEQ_ = null;

			base.Delete();
		}



		/// <summary>VARIABILITY EXTENSION ID: 20048ecf9838ee2d-4a63</summary>
		/// <summary>VARIABILITY EXTENSION COMPLETE ENGLISH NAME: This functions updates the master agreement tail area code</summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			// The tail's area code picks the master agreement, so the agreement is refreshed right
			// after the area code is set.
			_MasterAgreementSelectingEQ_._MasterAgreementSelecting_._Tail_.AreaCode.Value = Value;
			_MasterAgreementSelectingEQ_._MasterAgreementSelecting_._Tail_.MasterAgreement.Refresh();
		}



		/// <summary>VARIABILITY EXTENSION ID: 20048ecf9839146e-6ec4</summary>
		/// <summary>VARIABILITY EXTENSION COMPLETE ENGLISH NAME: This function refreshes the area code each time the underlying changes</summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			ValueChanged_WhileLoadingFromXml();
		}
	}
}
