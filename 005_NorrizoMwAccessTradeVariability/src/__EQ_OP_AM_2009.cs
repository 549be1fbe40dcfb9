/*
 * Models the specific expiration time of an equity option under the 2009 American master
 * confirmation, as a RuleSet definition and as per-trade instances. The shared part holds only the
 * HasSpecificTime flag. When that flag is true, its SetTypedVariables builds the SpecificTime
 * instance with its hour, minute, hourMinuteTime and businessCenter. A GUI edit of the hour or
 * minute recomposes the hourMinuteTime string, and loading that string from XML splits it back
 * into hour and minute, so the two stay in step. The shared instance picks whether it serves the
 * share or the index extension from whether the option has _SH_.
 */
using System;
using System.Globalization;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// What the 2009 American master confirmation adds to a share or an index option (subscribed
	/// by __EQ_OP_SH_AM_2009 as "SH" and __EQ_OP_IN_AM_2009 as "IN"): the specific expiration
	/// time, present while the expiration time type is "SpecificTime".
	/// </summary>
	public class __EQ_OP_AM_2009 : BaseSharedInfoExtensionExNihilo
	{
		public Property_WithoutControl_Boolean HasSpecificTime;
		/// <summary>
		/// Set by the SpecificTime definition's constructor, which registers itself here.
		/// </summary>
		public __EQ_OP_AM_2009_SpecificTime _SpecificTime;

		public __EQ_OP_AM_2009(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_AM_2009")
		{
			// Set by the expiration time type of the exercise (EQ_OP_ExerciceType_Logic).
			HasSpecificTime = new Property_WithoutControl_Boolean(this, "HasSpecificTime", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	/// <summary>
	/// The specific expiration time: equityExpirationTime with its hourMinuteTime (hh:mm:ss,
	/// from the hour and minute entered) and the business center of the underlying's exchange.
	/// </summary>
	public class __EQ_OP_AM_2009_SpecificTime : BaseSupplementExtensionOptional
	{
		public __EQ_OP_AM_2009 __EQ_OP_AM_2009;
		public Property_WithoutControl_WithoutValue equityExpirationTime;
		public Property_WithoutControl_String hourMinuteTime;
		public Property_WithoutControl_String businessCenter;
		public Property_TextEdit_Integer Hour;
		public Property_TextEdit_Integer Minute;

		/// <summary>
		/// The owning definition must be built first. It is read from the RuleSet and given this
		/// object as _SpecificTime, and its HasSpecificTime flag switches this optional part.
		/// </summary>
		public __EQ_OP_AM_2009_SpecificTime(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_AM_2009_SpecificTime", ruleSet.__EQ_OP_AM_2009, "SpecificTime", ruleSet.__EQ_OP_AM_2009.HasSpecificTime)
		{
			this.__EQ_OP_AM_2009 = ruleSet.__EQ_OP_AM_2009;
			this.__EQ_OP_AM_2009._SpecificTime = this;

			// Placed after the expiration time type of the exercise; the rule set names the
			// candidate siblings.
			equityExpirationTime = new Property_WithoutControl_WithoutValue(this, "equityExpirationTime",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, ruleSet.__EQ_OP.ExerciceType, "equityExpirationTime", new IPropertyIdentifying[0], null)));
			// Inserted as the first child of equityExpirationTime, so that property must be
			// created before this one.
			hourMinuteTime = new Property_WithoutControl_String(this, "hourMinuteTime",
				new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, equityExpirationTime, "hourMinuteTime", new XmlValueExtractor_NodeValue())),
				IsValuePropagatedToTradeSetLegs.False);
			// Placed after hourMinuteTime inside the same node, so the order is hourMinuteTime,
			// then businessCenter.
			businessCenter = new Property_WithoutControl_String(this, "businessCenter",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, equityExpirationTime, "businessCenter", hourMinuteTime, new XmlValueExtractor_NodeValue())),
				IsValuePropagatedToTradeSetLegs.False);
			// Laid out below the exercise's expiration time type control. The hour and minute
			// values reach hourMinuteTime through ComposeHourMinuteTime.
			Hour = new Property_TextEdit_Integer(this, "Hour", "Expiration Hour", null,
				new PropertyControlLayout_RelativeToUp(ruleSet.__EQ_OP._ExerciceType.EquityExpirationTimeType_GuiOnly), IsValuePropagatedToTradeSetLegs.False);
			Minute = new Property_TextEdit_Integer(this, "Minute", "Expiration Minute", null,
				new PropertyControlLayout_RelativeToUp(Hour), IsValuePropagatedToTradeSetLegs.False);
		}
	}

	public class __EQ_OP_AM_2009_ : TypedExtensionInstance
	{
		public __EQ_OP_ __EQ_OP_;
		public __EQ_OP_AM_2009 TypedExtension;
		public __EQ_OP_AM_2009__HasSpecificTime HasSpecificTime;
		public __EQ_OP_AM_2009_SpecificTime_ _SpecificTime_;

		/// <summary>
		/// The shared instance of the option: it is the one subscribed by the share or the
		/// index 2009 extension, whichever the option is.
		/// </summary>
		public __EQ_OP_AM_2009_(__EQ_OP_ __eq_op_)
			: base(__eq_op_.DocumentTypeInstance, __eq_op_.RuleSet.__EQ_OP_AM_2009, new SharedInfoExtensionSubscribing[0], subscribingOf(__eq_op_))
		{
			this.__EQ_OP_ = __eq_op_;
			this.TypedExtension = this.RuleSet.__EQ_OP_AM_2009;
			HasSpecificTime = new __EQ_OP_AM_2009__HasSpecificTime(this);
			// The null check keeps a second SpecificTime instance from being built if one has
			// already registered itself.
			if (HasSpecificTime.ValueBoolean && _SpecificTime_ == null)
			{
				HasSpecificTime.SetTypedVariables();
			}
		}

		/// <summary>
		/// Checks only _SH_. Any option without it is treated as the index form.
		/// </summary>
		private static SharedInfoExtensionSubscribing subscribingOf(__EQ_OP_ __eq_op_)
		{
			if (__eq_op_._SH_ != null)
			{
				return __eq_op_.RuleSet.__EQ_OP_SH_AM_2009.__subscribing___EQ_OP_AM_2009;
			}
			return __eq_op_.RuleSet.__EQ_OP_IN_AM_2009.__subscribing___EQ_OP_AM_2009;
		}

		public override void Delete()
		{
			// Deleting SpecificTime clears _SpecificTime_ through its own Delete, so the field is
			// not nulled here. The flag is deleted after it.
			if (_SpecificTime_ != null)
			{
				_SpecificTime_.Delete();
			}
			HasSpecificTime.Delete();
			HasSpecificTime = null;
			TypedExtension = null;
			__EQ_OP_ = null;
			base.Delete();
		}
	}

	public class __EQ_OP_AM_2009__HasSpecificTime : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_AM_2009_ __EQ_OP_AM_2009_;

		public __EQ_OP_AM_2009__HasSpecificTime(__EQ_OP_AM_2009_ __eq_op_am_2009_)
			: base(__eq_op_am_2009_, __eq_op_am_2009_.TypedExtension.HasSpecificTime)
		{
			this.__EQ_OP_AM_2009_ = __eq_op_am_2009_;
		}

		public override void Delete()
		{
			this.__EQ_OP_AM_2009_ = null;
			base.Delete();
		}

		public override void InitializeValue()
		{
			// A new option starts without a specific time, so no SpecificTime instance exists
			// until the flag turns true.
			ValueBoolean = false;
		}

		public override void SetTypedVariables()
		{
			new __EQ_OP_AM_2009_SpecificTime_(this.__EQ_OP_AM_2009_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// Precondition: _SpecificTime_ is set.
			this.__EQ_OP_AM_2009_._SpecificTime_.Delete();
		}
	}

	public class __EQ_OP_AM_2009_SpecificTime_ : TypedExtensionInstance
	{
		public __EQ_OP_AM_2009_ __EQ_OP_AM_2009_;
		public __EQ_OP_AM_2009_SpecificTime TypedExtension;
		public __EQ_OP_AM_2009_SpecificTime__hourMinuteTime hourMinuteTime;
		public __EQ_OP_AM_2009_SpecificTime__businessCenter businessCenter;
		public __EQ_OP_AM_2009_SpecificTime__HourOrMinute Hour;
		public __EQ_OP_AM_2009_SpecificTime__HourOrMinute Minute;

		public __EQ_OP_AM_2009_SpecificTime_(__EQ_OP_AM_2009_ __eq_op_am_2009_)
			: base(__eq_op_am_2009_, __eq_op_am_2009_.RuleSet.__EQ_OP_AM_2009_SpecificTime)
		{
			this.__EQ_OP_AM_2009_ = __eq_op_am_2009_;
			this.__EQ_OP_AM_2009_._SpecificTime_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_AM_2009_SpecificTime;
			hourMinuteTime = new __EQ_OP_AM_2009_SpecificTime__hourMinuteTime(this);
			businessCenter = new __EQ_OP_AM_2009_SpecificTime__businessCenter(this);
			// The last argument is the highest value BeforeChanging accepts: 23 for the hour, 59
			// for the minute.
			Hour = new __EQ_OP_AM_2009_SpecificTime__HourOrMinute(this, TypedExtension.Hour, 23);
			Minute = new __EQ_OP_AM_2009_SpecificTime__HourOrMinute(this, TypedExtension.Minute, 59);
		}

		public override void Delete()
		{
			// Properties are deleted in reverse order of construction. Then the parent's link is
			// cleared, so its null checks find no sub-extension.
			Minute.Delete();
			Minute = null;
			Hour.Delete();
			Hour = null;
			businessCenter.Delete();
			businessCenter = null;
			hourMinuteTime.Delete();
			hourMinuteTime = null;
			TypedExtension = null;
			this.__EQ_OP_AM_2009_._SpecificTime_ = null;
			this.__EQ_OP_AM_2009_ = null;
			base.Delete();
		}

		/// <summary>Writes hh:mm:00 once both the hour and the minute are known.</summary>
		public void ComposeHourMinuteTime()
		{
			long? hour = Hour.ValueInteger;
			long? minute = Minute.ValueInteger;
			// Until both are set, hourMinuteTime keeps whatever value it had.
			if (hour == null || minute == null)
			{
				return;
			}
			// Example: hour 9 and minute 5 give "09:05:00". Seconds are always zero, and the
			// invariant culture keeps the digits independent of the user's settings.
			hourMinuteTime.Value = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:00", hour.Value, minute.Value);
		}
	}

	/// <summary>The hh:mm:ss written to the XML; a value read from the XML fills the hour and the minute.</summary>
	public class __EQ_OP_AM_2009_SpecificTime__hourMinuteTime : TypedPropertyInstance_String
	{
		public __EQ_OP_AM_2009_SpecificTime_ __EQ_OP_AM_2009_SpecificTime_;

		public __EQ_OP_AM_2009_SpecificTime__hourMinuteTime(__EQ_OP_AM_2009_SpecificTime_ __eq_op_am_2009_specificTime_)
			: base(__eq_op_am_2009_specificTime_, __eq_op_am_2009_specificTime_.TypedExtension.hourMinuteTime)
		{
			this.__EQ_OP_AM_2009_SpecificTime_ = __eq_op_am_2009_specificTime_;
		}

		public override void Delete()
		{
			this.__EQ_OP_AM_2009_SpecificTime_ = null;
			base.Delete();
		}

		/// <summary>
		/// Runs while loading from XML. A missing value, or one that does not match hh:mm:ss
		/// exactly, leaves the hour and minute as they were. Example: "17:30:00" sets Hour to 17
		/// and Minute to 30, and the seconds are dropped.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			TimeSpan time;
			if (Value != null && TimeSpan.TryParseExact(Value, @"hh\:mm\:ss", CultureInfo.InvariantCulture, out time))
			{
				__EQ_OP_AM_2009_SpecificTime_.Hour.ValueInteger = time.Hours;
				__EQ_OP_AM_2009_SpecificTime_.Minute.ValueInteger = time.Minutes;
			}
		}
	}

	/// <summary>The business center of the expiration time: the one of the underlying's exchange.</summary>
	public class __EQ_OP_AM_2009_SpecificTime__businessCenter : TypedPropertyInstance_String
	{
		public __EQ_OP_AM_2009_SpecificTime_ __EQ_OP_AM_2009_SpecificTime_;

		public __EQ_OP_AM_2009_SpecificTime__businessCenter(__EQ_OP_AM_2009_SpecificTime_ __eq_op_am_2009_specificTime_)
			: base(__eq_op_am_2009_specificTime_, __eq_op_am_2009_specificTime_.TypedExtension.businessCenter)
		{
			this.__EQ_OP_AM_2009_SpecificTime_ = __eq_op_am_2009_specificTime_;
		}

		public override void Delete()
		{
			this.__EQ_OP_AM_2009_SpecificTime_ = null;
			base.Delete();
		}

		/// <summary>
		/// If no underlying or exchange is known yet, the value is left unchanged.
		/// </summary>
		public override void InitializeValue()
		{
			var underlying = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying;
			if (underlying != null && underlying.ExchangeRow != null)
			{
				Value = underlying.ExchangeRow.BusinessCenterCode;
			}
		}
	}

	/// <summary>The hour (0-23) or the minute (0-59) of the expiration time.</summary>
	public class __EQ_OP_AM_2009_SpecificTime__HourOrMinute : TypedPropertyInstance_Integer
	{
		public __EQ_OP_AM_2009_SpecificTime_ __EQ_OP_AM_2009_SpecificTime_;
		/// <summary>
		/// 23 for Hour and 59 for Minute, as passed by the SpecificTime instance.
		/// </summary>
		private readonly long maximum;

		public __EQ_OP_AM_2009_SpecificTime__HourOrMinute(__EQ_OP_AM_2009_SpecificTime_ __eq_op_am_2009_specificTime_, Property_TextEdit_Integer property, long maximum)
			: base(__eq_op_am_2009_specificTime_, property)
		{
			this.__EQ_OP_AM_2009_SpecificTime_ = __eq_op_am_2009_specificTime_;
			this.maximum = maximum;
		}

		public override void Delete()
		{
			this.__EQ_OP_AM_2009_SpecificTime_ = null;
			base.Delete();
		}

		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if (newValue == null || newValue is string && (string)newValue == "")
			{
				return true;
			}
			// True cancels the change: anything but a whole number from 0 to the maximum is refused.
			long value;
			// Example with maximum 59: "45" parses and is in range, so false lets it through. "60"
			// and "-1" fail the range check, and "7.5" fails the integer parse, so all three are
			// cancelled.
			return !(long.TryParse(Convert.ToString(newValue, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
				&& value >= 0 && value <= maximum);
		}

		/// <summary>
		/// Every accepted GUI edit of either box recomposes the hh:mm:ss string. Nothing is written
		/// until the other box also has a value.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_OP_AM_2009_SpecificTime_.ComposeHourMinuteTime();
		}
	}
}
