/*
 * Holds the per-trade FX spot rate source and its four text values. The constructor creates one
 * property object per field. It then reads the underlying's exchange currency code into
 * CurrencyCode. Each property's InitializeValue picks its default from that code: RateSource is
 * always "Reuters", RateSourcePage has two special cases and otherwise appends "=" to the code,
 * and HourMinuteTime and BusinessCenter map seven listed codes and throw for any other. Delete
 * releases the properties and then the parent links.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ : TypedExtensionInstance
	{
		public __EQ_AEJ_VS_FxFeature_ __EQ_AEJ_VS_FxFeature_;
	
		public new __EQ_AEJ_VS_FxFeature_FxSpotRateSource TypedExtension;
	
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSource RateSource;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSourcePage RateSourcePage;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__HourMinuteTime HourMinuteTime;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__BusinessCenter BusinessCenter;
	
		public string CurrencyCode;
	
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource_( __EQ_AEJ_VS_FxFeature_ __eq_aej_vs_FxFeature_) : base(__eq_aej_vs_FxFeature_, __eq_aej_vs_FxFeature_.RuleSet.__EQ_AEJ_VS_FxFeature_FxSpotRateSource)
		{
			__EQ_AEJ_VS_FxFeature_ = __eq_aej_vs_FxFeature_;
			__EQ_AEJ_VS_FxFeature_._FxSpotRateSource_ = this;
			// Must be set before the property objects below, since each property constructor reads
			// TypedExtension for its schema property.
			TypedExtension = RuleSet.__EQ_AEJ_VS_FxFeature_FxSpotRateSource;
	
			RateSource = new __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSource(this);
			RateSourcePage = new __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSourcePage(this);
			HourMinuteTime = new __EQ_AEJ_VS_FxFeature_FxSpotRateSource__HourMinuteTime(this);
			BusinessCenter = new __EQ_AEJ_VS_FxFeature_FxSpotRateSource__BusinessCenter(this);
	
			// Set last, after the properties exist. The InitializeValue methods read it, so they
			// only see a code when called after this constructor finishes.
			CurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.CurrencyCode;		
		}
		public override void Delete()
		{
			// Releases the code first, then each property, then the parent links.
			CurrencyCode = null;
			RateSource.Delete();
			RateSource = null;
			RateSourcePage.Delete();
			RateSourcePage = null;
			HourMinuteTime.Delete();
			HourMinuteTime = null;
			BusinessCenter.Delete();
			BusinessCenter = null;
	
			TypedExtension = null;
			__EQ_AEJ_VS_FxFeature_._FxSpotRateSource_ = null;
			__EQ_AEJ_VS_FxFeature_ = null;
			base.Delete();
		}
	}
	
	/// <summary>
	/// Each property class keeps a back-reference to its owner so InitializeValue can read
	/// CurrencyCode.
	/// </summary>
	public class __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSource : TypedPropertyInstance_String
	{
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSource(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_) : base(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_, __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.TypedExtension.RateSource)
		{
			this.__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = __EQ_AEJ_VS_FxFeature_FxSpotRateSource_;
		}
		public override void Delete()
		{
			__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			// The same default for every currency; it does not read CurrencyCode.
			Value = "Reuters";
		}
	}
	
	public class __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSourcePage : TypedPropertyInstance_String
	{
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__RateSourcePage(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_) : base(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_, __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.TypedExtension.RateSourcePage)
		{
			this.__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = __EQ_AEJ_VS_FxFeature_FxSpotRateSource_;
		}
		public override void Delete()
		{
			__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			// A switch on a null string falls to default. There, null + "=" gives "=".
			switch (__EQ_AEJ_VS_FxFeature_FxSpotRateSource_.CurrencyCode)
			{
				case "TWD":
					Value = "TAIFX1";
					break;
				case "THB":
					Value = "THBDFIX=ABSG";
					break;
				default:
					// For example, CurrencyCode "KRW" gives "KRW=".
					Value = __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.CurrencyCode + "=";
					break;
			}
		}
	}
	
	public class __EQ_AEJ_VS_FxFeature_FxSpotRateSource__HourMinuteTime : TypedPropertyInstance_String
	{
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__HourMinuteTime(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_) : base(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_, __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.TypedExtension.HourMinuteTime)
		{
			this.__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = __EQ_AEJ_VS_FxFeature_FxSpotRateSource_;
		}
		public override void Delete()
		{
			__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			// Only the seven listed codes produce a default. For example, "KRW" gives "14:45:00",
			// while "JPY" or a null code throws.
			switch (__EQ_AEJ_VS_FxFeature_FxSpotRateSource_.CurrencyCode)
			{
				case "HKD":
					Value = "16:30:00";
					break;
				case "SGD":
					Value = "hh:mm:ss";
					break;
				case "KRW":
					Value = "14:45:00";
					break;
				case "TWD":
					Value = "11:00:00";
					break;
				case "INR":
					Value = "15:15:00";
					break;
				case "MYR":
					Value = "17:00:00";
					break;
				case "THB":
					Value = "16:00:00";
					break;
				default:
					// A null code yields the message text "Unexpected ExchangeCode Value ().".
					throw new Exception("Unexpected ExchangeCode Value (" + __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.CurrencyCode + ").");
			}
		}
	}
	
	public class __EQ_AEJ_VS_FxFeature_FxSpotRateSource__BusinessCenter : TypedPropertyInstance_String
	{
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource__BusinessCenter(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ __EQ_AEJ_VS_FxFeature_FxSpotRateSource_) : base(__EQ_AEJ_VS_FxFeature_FxSpotRateSource_, __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.TypedExtension.BusinessCenter)
		{
			this.__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = __EQ_AEJ_VS_FxFeature_FxSpotRateSource_;
		}
		public override void Delete()
		{
			__EQ_AEJ_VS_FxFeature_FxSpotRateSource_ = null;
			base.Delete();
		}
		/// <summary>
		/// Uses the same seven codes as HourMinuteTime, so a code that passes one passes the other.
		/// A code added here needs a matching case there.
		/// </summary>
		public override void InitializeValue()
		{
			switch (__EQ_AEJ_VS_FxFeature_FxSpotRateSource_.CurrencyCode)
			{
				case "HKD":
					Value = "HKHK";
					break;
				case "SGD":
					Value = "SGxx";
					break;
				case "KRW":
					Value = "KRSE";
					break;
				case "TWD":
					Value = "TWTA";
					break;
				case "INR":
					Value = "INMU";
					break;
				case "MYR":
					Value = "MYKL";
					break;
				case "THB":
					Value = "THBA";
					break;
				default:
					// Any code not listed, null included, ends here rather than leaving the value
					// empty.
					throw new Exception("Unexpected ExchangeCode Value (" + __EQ_AEJ_VS_FxFeature_FxSpotRateSource_.CurrencyCode + ").");
			}
		}
	}
}
