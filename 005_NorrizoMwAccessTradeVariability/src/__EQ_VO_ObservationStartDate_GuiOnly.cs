/*
 * Two date inputs for the __EQ_VO trade are defined here: the observation start date and the
 * valuation date. Each is built from three classes. A rule-set extension registers itself on
 * __EQ_VO and declares a date-edit property plus a subscription to the shared adjustable-date
 * extension. A per-document instance builds the typed date property and the shared adjustable-date
 * instance, and removes them in Delete. The typed date property checks edits, copies GUI edits
 * into the shared unadjusted date, and reads that date back while loading. The valuation date also
 * compares itself with the computed listed expiry of its month and sets the listed-expiry entry
 * from the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using ArrayList = System.Collections.ArrayList;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DialogResult = System.Windows.Forms.DialogResult;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Structure = Norrizo.MwAccess.TradeVariability.__EQ_VO;
using DerivedClassStructure = Norrizo.MwAccess.TradeVariability.__EQ_VO;

namespace Norrizo.MwAccess.TradeVariability
{
  //===============================  
  public class __EQ_VO_ObservationStartDate_GuiOnly : SupplementExtensionAlwaysPresent
  {    
    /// <summary>
    /// Rule-set-level __EQ_VO extension that owns this one; it is assigned in the constructor from
    /// the rule set.
    /// </summary>
    public __EQ_VO __EQ_VO;

    public Property_DateEdit                      Date_GuiOnly;
    public SharedInfoExtensionSubscribing         __subscribing__AdjustableDate_XmlOnly_NotApplicable;

    //--------------------------------------
    public __EQ_VO_ObservationStartDate_GuiOnly(RuleSet ruleSet) : base(ruleSet, "EQ_VO_ObservationStartDate_GuiOnly", ruleSet.__EQ_VO, "ObservationStartDate_GuiOnly")
    {
      __EQ_VO = ruleSet.__EQ_VO;
      __EQ_VO._ObservationStartDate_GuiOnly = this;
      
      // The date edit carries the label "Observation Start Date", and its value is not propagated
      // to trade set legs.
      Date_GuiOnly                               = new Property_DateEdit((Extension)this, "Date_GuiOnly", "Observation Start Date", null, new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
      
      __subscribing__AdjustableDate_XmlOnly_NotApplicable      = new SharedInfoExtensionSubscribing(this, RuleSet._AdjustableDate_XmlOnly_NotApplicable, "EQ_VO__ObservationStartDate", new SharedInfoExtensionSubscribingComplement(null, null, null, __EQ_VO.observationStartDate, null, null));
      
      // Adds a processing item for this extension to __EQ_VO's ranked list, paired with
      // __EQ_VO.swExpectedN.
      __EQ_VO.RankedProcessingItemDefinitionList.Add(new RankedProcessingItemDefinition(this, __EQ_VO.swExpectedN));
    }    
  }
  
  //-------------------------------
  public class __EQ_VO_ObservationStartDate_GuiOnly_ : TypedExtensionInstance                 
  {
    public __EQ_VO_ __EQ_VO_;
    public __EQ_VO_ObservationStartDate_GuiOnly          TypedExtension;


    public __EQ_VO_ObservationStartDate_GuiOnly__Date_GuiOnly        Date_GuiOnly              ;    // sub-level Extension
    public _AdjustableDate_XmlOnly_NotApplicable_           _AdjustableDate_XmlOnly_NotApplicable_;    // sub-level Extension

    //---------------------------------
    public __EQ_VO_ObservationStartDate_GuiOnly_(__EQ_VO_ __EQ_VO_) : base(__EQ_VO_, __EQ_VO_.TypedExtension._ObservationStartDate_GuiOnly)
    {
      this.__EQ_VO_                     = __EQ_VO_;
      // Same rule-set extension that the base constructor received; it gives access to
      // Date_GuiOnly and the subscription declared there.
      TypedExtension                                 =  __EQ_VO_.TypedExtension._ObservationStartDate_GuiOnly;
      // The typed date property is created first; its base constructor reads
      // TypedExtension.Date_GuiOnly, so TypedExtension must already be set on the line above.
      Date_GuiOnly                        = new __EQ_VO_ObservationStartDate_GuiOnly__Date_GuiOnly(this);
      // The shared adjustable-date instance is built from the document, this extension's
      // subscription list and the subscription declared in the rule-set class. Its UnadjustedDate
      // is the value that the date property copies to and from.
      _AdjustableDate_XmlOnly_NotApplicable_                = new _AdjustableDate_XmlOnly_NotApplicable_(DocumentTypeInstance, ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings, TypedExtension.__subscribing__AdjustableDate_XmlOnly_NotApplicable);
    }
    /// <summary>
    /// Sub-instances are deleted and cleared before the parent link is dropped and the base
    /// instance is deleted.
    /// </summary>
    public override void Delete()
    {
      _AdjustableDate_XmlOnly_NotApplicable_.Delete();  _AdjustableDate_XmlOnly_NotApplicable_  = null;              
      Date_GuiOnly.Delete();           Date_GuiOnly              = null;
      
      __EQ_VO_=null;
      base.Delete();
    }
  }
  
  //============================================
  public class __EQ_VO_ObservationStartDate_GuiOnly__Date_GuiOnly : TypedPropertyInstance_Date
  {
    public __EQ_VO_ObservationStartDate_GuiOnly_ __EQ_VO_ObservationStartDate_GuiOnly_;

    public __EQ_VO_ObservationStartDate_GuiOnly__Date_GuiOnly(__EQ_VO_ObservationStartDate_GuiOnly_ __EQ_VO_valuationDate_guiOnly_) : base(__EQ_VO_valuationDate_guiOnly_, __EQ_VO_valuationDate_guiOnly_.TypedExtension.Date_GuiOnly)
    {
      this.__EQ_VO_ObservationStartDate_GuiOnly_      = __EQ_VO_valuationDate_guiOnly_;
    }
    public override void Delete()
    {
      base.Delete();
      this.__EQ_VO_ObservationStartDate_GuiOnly_      = null;
    }
    public override void InitializeValue()
    {
      // The default is the trade's creation date, which is the earliest start date that
      // BeforeChanging accepts.
      ValueDate = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate;                
    }
    public override void ValueChanged_WhileLoadingFromXml()
    {
      // When loading from XML, the value is taken from the shared unadjusted date instead of being
      // stored in this property.
      ValueDate = __EQ_VO_ObservationStartDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate; // XmlOnly: coming from another extension
    }
    /// <summary>
    /// Returns true to cancel the edit and false to accept it. A null or empty value is accepted
    /// without any check. Any other value must be a "yyyy-MM-dd" string, because ParseExact throws
    /// on other formats.
    /// </summary>
    public override bool BeforeChanging(object oldValue, object newValue)  
    {
      if (newValue == null) { return false; }
      string c = (string)newValue;
      if (c == "") { return false; }
      DateTime dateTime = DateTime.ParseExact(c, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
      // The start date may equal the creation date. Only a date earlier than the creation date
      // cancels the edit.
      if (dateTime < DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate)
      {
        MessageBox.Show("The 'Start Date' must be superior or equal to the 'Creation Date' of this Trade.\nYour editing attempt will be consequently cancelled.");
        return true;
      }
      // The start date must be strictly earlier than the valuation date. A start date equal to the
      // valuation date is rejected here.
      if (dateTime >= __EQ_VO_ObservationStartDate_GuiOnly_.__EQ_VO_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate)
      {
        MessageBox.Show("The 'Start Date' must be strictly-inferior to the 'Valuation Date' of this Trade.\nYour editing attempt will be consequently cancelled.");
        return true;
      }
      // Saturday and Sunday are rejected whatever the exchange calendar says.
      if (dateTime.DayOfWeek == DayOfWeek.Saturday || dateTime.DayOfWeek == DayOfWeek.Sunday)
      {
        MessageBox.Show("The proposed 'Start Date' is week-end date.\nYour editing attempt will be consequently cancelled.");
        return true;
      }          
      // Compares the raw input string with each holiday's Date text, so a holiday only matches
      // when it is stored in the same yyyy-MM-dd form.
      foreach (HolidayRow row in DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.GetHolidayRows())
      {
        if (c == row.Date)
        {
          MessageBox.Show("The proposed 'Start Date' is an holiday date.\nYour editing attempt will be consequently cancelled.");
          return true;                
        }
      }        
      return false;
    }
    /// <summary>
    /// The shared date is written first so that the stored value follows the GUI. ExpectedN is then
    /// recomputed from the new start date.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
      __EQ_VO_ObservationStartDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate = ValueDate;
      __EQ_VO_ObservationStartDate_GuiOnly_.__EQ_VO_.ExpectedN.Compute();
    }
    /// <summary>
    /// Initialization during loading follows the same path as an XML change, so the value comes
    /// from the shared date.
    /// </summary>
    public override void InitializeValueWhileLoading()
    {
      ValueChanged_WhileLoadingFromXml();                
    }
  }
  
  //===============================  
  public class __EQ_VO_ValuationDate_GuiOnly : SupplementExtensionAlwaysPresent
  {    
    public __EQ_VO __EQ_VO;

    public Property_DateEdit                      Date_GuiOnly;
    public SharedInfoExtensionSubscribing         __subscribing__AdjustableDate_XmlOnly_NotApplicable;

    //--------------------------------------
    public __EQ_VO_ValuationDate_GuiOnly(RuleSet ruleSet) : base(ruleSet, "EQ_VO_ValuationDate_GuiOnly", ruleSet.__EQ_VO, "ValuationDate_GuiOnly")
    {
      __EQ_VO = ruleSet.__EQ_VO;
      __EQ_VO._ValuationDate_GuiOnly = this;
      
      Date_GuiOnly                               = new Property_DateEdit((Extension)this, "Date_GuiOnly", "Valuation Date", null, new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);

      // Binds the shared adjustable-date extension to __EQ_VO.valuationDate.
      __subscribing__AdjustableDate_XmlOnly_NotApplicable      = new SharedInfoExtensionSubscribing(this, RuleSet._AdjustableDate_XmlOnly_NotApplicable, "EQ_VO_ValuationDate_GuiOnly", new SharedInfoExtensionSubscribingComplement(null, null, null, __EQ_VO.valuationDate, null, null));

      // Ranked processing item for this extension, paired with __EQ_VO.swAmount.
      __EQ_VO.RankedProcessingItemDefinitionList.Add(new RankedProcessingItemDefinition(this, __EQ_VO.swAmount));

    }    
  }
  
  //-------------------------------
  public class __EQ_VO_ValuationDate_GuiOnly_ : TypedExtensionInstance                 
  {
    public __EQ_VO_ __EQ_VO_;
    public __EQ_VO_ValuationDate_GuiOnly          TypedExtension;


    public __EQ_VO_ValuationDate_GuiOnly__Date_GuiOnly        Date_GuiOnly              ;    // sub-level Extension
    public _AdjustableDate_XmlOnly_NotApplicable_           _AdjustableDate_XmlOnly_NotApplicable_;    // sub-level Extension

    //---------------------------------
    public __EQ_VO_ValuationDate_GuiOnly_(__EQ_VO_ __EQ_VO_) : base(__EQ_VO_, __EQ_VO_.TypedExtension._ValuationDate_GuiOnly)
    {
      this.__EQ_VO_                     = __EQ_VO_;
      TypedExtension                                 =  __EQ_VO_.TypedExtension._ValuationDate_GuiOnly;
      Date_GuiOnly                        = new __EQ_VO_ValuationDate_GuiOnly__Date_GuiOnly(this);
      // Built in the same way as the start date's shared adjustable date, but from this
      // extension's subscription.
      _AdjustableDate_XmlOnly_NotApplicable_                = new _AdjustableDate_XmlOnly_NotApplicable_(DocumentTypeInstance, ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings, TypedExtension.__subscribing__AdjustableDate_XmlOnly_NotApplicable);
    }
    public override void Delete()
    {
      _AdjustableDate_XmlOnly_NotApplicable_.Delete();  _AdjustableDate_XmlOnly_NotApplicable_  = null;              
      Date_GuiOnly.Delete();           Date_GuiOnly              = null;
      
      __EQ_VO_=null;
      base.Delete();
    }
  }
  
  //============================================
  public class __EQ_VO_ValuationDate_GuiOnly__Date_GuiOnly : TypedPropertyInstance_Date
  {
    public __EQ_VO_ValuationDate_GuiOnly_ __EQ_VO_ValuationDate_GuiOnly_;
    /// <summary>
    /// While true, ValueChanged_WhileLoadingFromXml returns at once, so the shared date is not
    /// copied back and UpdateYearMonth is not run.
    /// </summary>
    public bool UpdatingFromListedExpiryDateSelector;
    private bool preventDoubleProcessing_WhileLoadingFromXml = true;

    public __EQ_VO_ValuationDate_GuiOnly__Date_GuiOnly(__EQ_VO_ValuationDate_GuiOnly_ __EQ_VO_valuationDate_guiOnly_) : base(__EQ_VO_valuationDate_guiOnly_, __EQ_VO_valuationDate_guiOnly_.TypedExtension.Date_GuiOnly)
    {
      this.__EQ_VO_ValuationDate_GuiOnly_       = __EQ_VO_valuationDate_guiOnly_;
    }
    public override void Delete()
    {
      base.Delete();
      this.__EQ_VO_ValuationDate_GuiOnly_       = null;
    }
    public override void ValueChanged_WhileLoadingFromXml()
    {
      //----------------------------------------------------------
      if (!preventDoubleProcessing_WhileLoadingFromXml) { return; }
      if (UpdatingFromListedExpiryDateSelector) { return; }
      preventDoubleProcessing_WhileLoadingFromXml = false;
      // Pulls the stored value from the shared unadjusted date. The flag is restored on the next
      // line, before UpdateYearMonth runs.
      ValueDate = __EQ_VO_ValuationDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate; // XmlOnly: coming from another extension
      preventDoubleProcessing_WhileLoadingFromXml = true;
      // After each load or GUI change, the listed-expiry year and month are brought in line with
      // the current valuation date.
      UpdateYearMonth();
    }
    public override bool BeforeChanging(object oldValue, object newValue)  
    {
      if (newValue == null) { return false; }
      string c = (string)newValue;
      if (c == "") { return false; }
      DateTime dateTime = DateTime.ParseExact(c, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
      // Unlike the start date, the valuation date must be strictly later than the creation date.
      // It must also be strictly later than the current observation start date.
      if (dateTime <= DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate)
      {
        MessageBox.Show("The 'Valuation Date' must be strictly-superior to the 'Creation Date' of this Trade.\nYour editing attempt will be consequently cancelled.");
        return true;
      }
      // Compared against the start property's current ValueDate, which the start property's own
      // check mirrors from the other side.
      if (dateTime <= __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate)
      {
        MessageBox.Show("The 'Valuation Date' must be strictly-superior to the 'Start Date' of this Trade.\nYour editing attempt will be consequently cancelled.");
        return true;
      }
      if (dateTime.DayOfWeek == DayOfWeek.Saturday || dateTime.DayOfWeek == DayOfWeek.Sunday)
      {
        MessageBox.Show("The proposed 'Valuation Date' is week-end date.\nYour editing attempt will be consequently cancelled.");
        return true;
      }          
      // Holiday rows come from the underlying's exchange, the same source that UpdateYearMonth
      // uses.
      foreach (HolidayRow row in DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.GetHolidayRows())
      {
        if (c == row.Date)
        {
          MessageBox.Show("The proposed 'Valuation Date' is an holiday date.\nYour editing attempt will be consequently cancelled.");
          return true;                
        }
      }        
      return false;
    }
    public override void ValueChanged_OccuringInTheGui()
    {
      __EQ_VO_ValuationDate_GuiOnly_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate = ValueDate;
      ValueChanged_WhileLoadingFromXml();
      __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_.ExpectedN.Compute();
      __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_.DealDescription.Compute();                
    }
    public override void InitializeValueWhileLoading()
    {
      ValueChanged_WhileLoadingFromXml();                
    }
    /// <summary>
    /// Keeps __EQ_VO's listed-expiry entry in line with the valuation date. The entry is filled
    /// with year and month when the date equals the computed expiry for its month; otherwise
    /// HasListedExpiryDateEntry is turned off.
    /// </summary>
    public void UpdateYearMonth()
    {
      __EQ_VO_ListedExpiryDateEntry_ entry = __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_._ListedExpiryDateEntry_;
      if (entry != null)
      {
        // A null or empty valuation date clears year and month to the same null or empty value.
        // This happens only when an entry exists, and the method then stops.
        if (Value == null) { entry.ExpiryYear.Value = null; entry.ExpiryMonth.Value = null; return; }
        if (Value == "")   { entry.ExpiryYear.Value = "";   entry.ExpiryMonth.Value = "";   return; }  
      }
      // With no parsed date there is nothing to compare, so the flag is left unchanged.
      if (!ValueDate.HasValue) { return; }
      ExchangeRow exchangeRow = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
      List<string> listDates = new List<string>();
      // Holiday dates are gathered as strings and passed to the expiry calculator with the
      // exchange rules.
      foreach (HolidayRow holidayRow in exchangeRow.GetHolidayRows()) { listDates.Add(holidayRow.Date); }
      int yyyy = ValueDate.Value.Year;
      int mm = ValueDate.Value.Month;
      string expiryDayInMonthCode;
      // The day-in-month code depends on which sub-instance __EQ_VO has, _IN_ or _SH_, and the
      // first match wins. With neither present, an exception is thrown.
      if (__EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_._IN_ != null) { expiryDayInMonthCode = exchangeRow.IndexOptionExpiryDayInMonthCode; }
      else if (__EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_._SH_ != null) { expiryDayInMonthCode = exchangeRow.ShareOptionExpiryDayInMonthCode; }
      else { throw new Exception(); }
      string expiryDateTakenInTheSiblingMonthDirection_If_HolidayExpiryNextMonth = exchangeRow.ExpiryDirectionIfHoliday;
      // For example, a valuation date in month 3 gives mm = 3. If the computed expiry for that
      // year and month equals the valuation date, the entry's ExpiryMonth becomes "03" and
      // ExpiryYear becomes the four-digit year.
      if (EquityListedDerivativeExpiryCalculator.Compute(yyyy, mm, expiryDayInMonthCode, listDates, expiryDateTakenInTheSiblingMonthDirection_If_HolidayExpiryNextMonth) == ValueDate.Value)
      {
        // The flag is set only when no entry exists yet. The entry is then read again on the next
        // line, after the flag is set.
        if (entry == null) { __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_.HasListedExpiryDateEntry.ValueBoolean = true; }
        entry = __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_._ListedExpiryDateEntry_;
        entry.ExpiryYear.Value = yyyy.ToString(); entry.ExpiryMonth.Value = mm.ToString("00");
        return;
      }
      // Reached when the valuation date is not that month's listed expiry, so the listed-expiry
      // entry is switched off.
      __EQ_VO_ValuationDate_GuiOnly_.__EQ_VO_.HasListedExpiryDateEntry.ValueBoolean = false;
    }
  }
}
