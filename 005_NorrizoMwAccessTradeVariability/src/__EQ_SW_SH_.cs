/*
 * Holds the per-trade instances that mirror the rule-set extensions. __EQ_SW_SH_ joins two parent
 * instances, while the AEJ and AM variants join three; each links itself into its parents and
 * unlinks on Delete. The Delta-Cross flag flows from __EQ_SW_SH__DeltaCross through its
 * ValueChangedEvent into the AEJ and AM copies, and each IsReturnTotal flag follows the return
 * leg's ReturnType in the same way. SetTypedVariables builds a flag's sub-instance and
 * ResetTypedVariables deletes it. Static Build methods create the chain from the master-agreement
 * tail, and the combined Delete methods tear it down, so Build and Delete must stay in matching
 * order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  #region Typed

  #region __EQ_SW_SH_
  /// <summary>
  /// Instance for one trade of the __EQ_SW_SH extension, joining a __EQ_SW_ parent and a __EQ_SH_
  /// parent.
  /// </summary>
  public class __EQ_SW_SH_ : TypedExtensionInstance, IContributor__of__EQ_SW_Underlyer_
  {
    private __EQ_SW_ __eq_sw_;

    public __EQ_SW_ __EQ_SW_
    {
      get { return __eq_sw_; }
      set { __eq_sw_ = value; }
    }

    public __EQ_SH_ __EQ_SH; 

    public __EQ_SW_SH TypedExtension; 

    public __EQ_SW_SH__NumberOfShares NumberOfShares; 

    public __EQ_SW_SH__DeltaCross DeltaCross;

    private __EQ_SW_Underlyer_ __eq_sw_underlyer_;

    public __EQ_SW_Underlyer_ __EQ_SW_Underlyer_
    {
      get
      {
        return __eq_sw_underlyer_;
      }
      set
      {
        __eq_sw_underlyer_ = value;
      }
    }

    /// <summary>
    /// These stay null until a child instance's constructor assigns itself here, as __EQ_SW_SH_AEJ_
    /// and __EQ_SW_SH_AM_ do.
    /// </summary>
    public __EQ_SW_SH_DeltaCross_ _DeltaCross_;

    public __EQ_SW_SH_AEJ_ _AEJ_;

    public __EQ_SW_SH_AM_ _AM_;

    public __EQ_SW_SH_EU_ _EU_;

    public __EQ_SW_SH_JP_ _JP_;

    /// <summary>
    /// The base receives the __EQ_SW_ instance as parent, and the RuleSet is reached through it.
    /// </summary>
    public __EQ_SW_SH_(__EQ_SW_ __eq_sw, __EQ_SH_ __eq_sh) : base(__eq_sw, __eq_sw.RuleSet.__EQ_SW_SH)
    {
      __EQ_SW_ = __eq_sw;
      // __EQ_SW_SH_AEJ_.Build and __EQ_SW_SH_AM_.Build later read this back-link as _SW_._SH_, so
      // it must be set here.
      __EQ_SW_._SH_ = this;
    __EQ_SH = __eq_sh;
    __EQ_SH._SW = this;
    // Set before the property instances, because their constructors read
    // TypedExtension.NumberOfShares and TypedExtension.DeltaCross.
    TypedExtension = RuleSet.__EQ_SW_SH; 
        NumberOfShares = new __EQ_SW_SH__NumberOfShares(this); 
DeltaCross = new __EQ_SW_SH__DeltaCross(this);
__EQ_SW_Underlyer_ = new __EQ_SW_Underlyer_(this);
    // If the loaded value is already true, the Delta-Cross sub-instance is built at once, because
    // no change event will fire for it.
    if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
  DeltaCross.SetTypedVariables();
  }

    #region Deleting
    /// <summary>
    /// Steps run in reverse of construction. The sub-instance is reset while DeltaCross still
    /// exists, then the properties are deleted, then both parents are unlinked, and base.Delete
    /// runs last.
    /// </summary>
    public override void Delete()
    {
      if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
        DeltaCross.ResetTypedVariables(null);
      __EQ_SW_Underlyer_.Delete(); __EQ_SW_Underlyer_ = null;
      NumberOfShares.Delete(); NumberOfShares = null;
      DeltaCross.Delete(); DeltaCross = null;
      TypedExtension = null;
      __EQ_SH._SW = null; __EQ_SH = null;
      __EQ_SW_._SH_ = null; __EQ_SW_ = null;
      base.Delete();
    }
    #endregion
  }
#endregion
#region Typed Variables
  public class __EQ_SW_SH__NumberOfShares : TypedPropertyInstance_Integer
  {
    public __EQ_SW_SH_ __EQ_SW_SH_;

    public __EQ_SW_SH__NumberOfShares(__EQ_SW_SH_ __eq_sw_sh_) : base(__eq_sw_sh_, __eq_sw_sh_.TypedExtension.NumberOfShares)
    {
    __EQ_SW_SH_ = __eq_sw_sh_;
    }

    #region Deleting
    public override void Delete()
    {
      __EQ_SW_SH_ = null;
      base.Delete();
    }
    #endregion

    public event EventDelegate ValueChangedEvent;
    /// <summary>
    /// Recomputes the notional amount before notifying listeners, and recomputes the deal
    /// description only after they have run.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
      __EQ_SW_SH_.__EQ_SW_.returnLeg_notional_notionalAmount_Amount.Compute();
      if (ValueChangedEvent != null)
        ValueChangedEvent();
      __EQ_SW_SH_.__EQ_SW_.DealDescription.Compute();
    }
    }

  /// <summary>
  /// Source of the Delta-Cross flag. The AEJ and AM DeltaCross instances subscribe to
  /// ValueChangedEvent and copy ValueBoolean from it.
  /// </summary>
  public class __EQ_SW_SH__DeltaCross : TypedPropertyInstance_Boolean
  {
    public __EQ_SW_SH_ __EQ_SW_SH_;

  public __EQ_SW_SH__DeltaCross(__EQ_SW_SH_ __eq_op_sh_) : base(__eq_op_sh_, __eq_op_sh_.TypedExtension.DeltaCross)
{
__EQ_SW_SH_ = __eq_op_sh_;
}

#region Deleting
public override void Delete()
{
__EQ_SW_SH_ = null;
base.Delete();
}
#endregion

    public event EventDelegate ValueChangedEvent;
    /// <summary>
    /// Raises the event both during XML loading and, through the GUI override below, on user edits,
    /// so subscribers stay in step either way.
    /// </summary>
    public override void ValueChanged_WhileLoadingFromXml()
    {
      if (ValueChangedEvent != null)
        ValueChangedEvent();
    }
    public override void ValueChanged_OccuringInTheGui()
    {
      ValueChanged_WhileLoadingFromXml();
    }
    public override bool BeforeChanging(object oldValue, object newValue)
    {
      return false;
    }
    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      // Assumes _DeltaCross_ is set. The Delete methods call this only when it is non-null.
      __EQ_SW_SH_._DeltaCross_.Delete();
    }
      public override void SetTypedVariables()
    {
        new __EQ_SW_SH_DeltaCross_(__EQ_SW_SH_);
  }
  }
#endregion
  #region __EQ_SW_SH_AEJ_
/// <summary>
/// Joins three parent instances (__EQ_SW_SH_, __EQ_SH_AEJ_ and __EQ_AEJ_SW_) and writes itself into
/// the matching field of each.
/// </summary>
public class __EQ_SW_SH_AEJ_ : TypedExtensionInstance
{
    public __EQ_SW_SH_ __EQ_SW_SH_;

    public __EQ_SH_AEJ_ __EQ_SH_AEJ_;

    public __EQ_AEJ_SW_ __EQ_AEJ_SW_;

    public __EQ_SW_SH_AEJ TypedExtension;

    public __EQ_SW_SH_AEJ__DeltaCross DeltaCross;
  /// <summary>
  /// Created if DeltaCross is true
  /// Deleted if DeltaCross is false
  /// </summary>
  public __EQ_SW_SH_AEJ_DeltaCross_ _DeltaCross_;

  public __EQ_SW_SH_AEJ_2005_ _2005_;

  public __EQ_SW_SH_AEJ_2008_ _2008_;

  public __EQ_SW_SH_AEJ_2009_ _2009_;

  public __EQ_SW_SH_AEJ_(__EQ_SW_SH_ __eq_op_sh, __EQ_SH_AEJ_ __eq_sh_AEJ, __EQ_AEJ_SW_ __eq_AEJ_op) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_SW_SH_AEJ)
  {
    __EQ_SW_SH_ = __eq_op_sh;
    __EQ_SW_SH_._AEJ_ = this;
    __EQ_SH_AEJ_ = __eq_sh_AEJ;
    __EQ_SH_AEJ_._SW_ = this;
    __EQ_AEJ_SW_ = __eq_AEJ_op;
    __EQ_AEJ_SW_._SH_ = this;
    TypedExtension = RuleSet.__EQ_SW_SH_AEJ;
        DeltaCross = new __EQ_SW_SH_AEJ__DeltaCross(this);
    // As in __EQ_SW_SH_, a value that is already true builds _DeltaCross_ immediately.
    if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
  DeltaCross.SetTypedVariables();
  }

  /// <summary>
  /// Creates the chain from the root down. Each line reads fields filled by earlier constructors;
  /// for example, the last line reads _EQ_._SW_._SH_, which the __EQ_SW_SH_ constructor sets at the
  /// first combined step.
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
    {
    new ___(_mast_);
    new __EQ_(_mast_.___);
    new __EQ_SW_(_mast_.___._EQ_);
new __EQ_SH_(_mast_.___._EQ_);
new __EQ_AEJ_(_mast_.___._EQ_);
        new __EQ_SW_SH_(_mast_.___._EQ_._SW_, _mast_.___._EQ_._SH_);
        new __EQ_SH_AEJ_(_mast_.___._EQ_._SH_, _mast_.___._EQ_._AEJ_);
        new __EQ_AEJ_SW_(_mast_.___._EQ_._AEJ_, _mast_.___._EQ_._SW_);
        new __EQ_SW_SH_AEJ_(_mast_.___._EQ_._SW_._SH_, _mast_.___._EQ_._SH_._AEJ_, _mast_.___._EQ_._AEJ_._SW_);
        }

        #region Deleting
        public override void Delete()
  {
  // The master-agreement tail is captured first, because the lines below null __EQ_AEJ_SW_, the
  // only path to it used here.
  _MasterAgreementSelectingTail_ __ = __EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;

    if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
      DeltaCross.ResetTypedVariables(null);
    DeltaCross.Delete(); DeltaCross = null;
    __EQ_AEJ_SW_._SH_ = null; __EQ_AEJ_SW_ = null;
    __EQ_SH_AEJ_._SW_ = null; __EQ_SH_AEJ_ = null;
    __EQ_SW_SH_._AEJ_ = null; __EQ_SW_SH_ = null;
    TypedExtension = null;
    base.Delete();
    // After its own base.Delete, this deletes the rest of the chain in reverse of Build: the
    // pair-combined instances first, then the single branches, then _EQ_ and ___.
    __.___._EQ_._AEJ_._SW_.Delete();
    			        __.___._EQ_._SH_._AEJ_.Delete();
        __.___._EQ_._SW_._SH_.Delete();
__.___._EQ_._AEJ_.Delete();
__.___._EQ_._SH_.Delete();
__.___._EQ_._SW_.Delete();
__.___._EQ_.Delete();
__.___.Delete();
    }
    #endregion
}
#endregion
#region Typed Variables
/// <summary>
/// Per-trade Delta-Cross copy for the AEJ branch. It has no control of its own and takes its value
/// from __EQ_SW_SH__DeltaCross through that instance's ValueChangedEvent.
/// </summary>
public class __EQ_SW_SH_AEJ__DeltaCross : TypedPropertyInstance_Boolean
{
public __EQ_SW_SH_AEJ_ __EQ_SW_SH_AEJ_;

    private __EQ_SW_SH__DeltaCross __eq_op_sh_deltaCross;

    public __EQ_SW_SH_AEJ__DeltaCross(__EQ_SW_SH_AEJ_ __eq_op_sh_aej_) : base(__eq_op_sh_aej_, __eq_op_sh_aej_.TypedExtension.DeltaCross)
  {
    __EQ_SW_SH_AEJ_ = __eq_op_sh_aej_;
    // Subscribing here needs __EQ_SW_SH_ and its DeltaCross to exist already, which the
    // __EQ_SW_SH_ constructor ensures before this object is built.
    __eq_op_sh_deltaCross = __EQ_SW_SH_AEJ_.__EQ_SW_SH_.DeltaCross;
    __eq_op_sh_deltaCross.ValueChangedEvent += __eq_op_sh_deltaCross_ValueChangedEvent;
    }

  #region Deleting
  public override void Delete()
  {
    // Unsubscribes first, so that later changes to the source flag no longer reach this deleted
    // instance.
    __eq_op_sh_deltaCross.ValueChangedEvent -= __eq_op_sh_deltaCross_ValueChangedEvent; __eq_op_sh_deltaCross = null;
    __EQ_SW_SH_AEJ_ = null;
    base.Delete();
  }
  #endregion
  private void __eq_op_sh_deltaCross_ValueChangedEvent()
  {
    // Example: when the user ticks Delta-Cross on __EQ_SW_SH_, the source raises its event and
    // this copy becomes true.
    ValueBoolean = __eq_op_sh_deltaCross.ValueBoolean;
  }
  public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      __EQ_SW_SH_AEJ_._DeltaCross_.Delete();
    }
      public override void SetTypedVariables()
    {
      new __EQ_SW_SH_AEJ_DeltaCross_(__EQ_SW_SH_AEJ_);
    }
  }

#endregion
  #region __EQ_SW_SH_AEJ_2005_
/// <summary>
/// Version "2005" child of __EQ_SW_SH_AEJ_. It carries the initialized flag and the IsReturnTotal
/// flag.
/// </summary>
public class __EQ_SW_SH_AEJ_2005_ : TypedExtensionInstance
{
    public __EQ_SW_SH_AEJ_ __EQ_SW_SH_AEJ_;

    public __EQ_SW_SH_AEJ_2005 TypedExtension;

    public __EQ_SW_SH_AEJ_2005__IsReturnTotal IsReturnTotal;

    public __EQ_SW_SH_AEJ_2005__initialized initialized;

  /// <summary>
  /// Created if IsReturnTotal is true
  /// Deleted if IsReturnTotal is false
  /// </summary>
  public __EQ_SW_SH_AEJ_2005_ReturnTotal_ _ReturnTotal_;

  public __EQ_SW_SH_AEJ_2005_(__EQ_SW_SH_AEJ_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_AEJ_2005)
  {
    __EQ_SW_SH_AEJ_ = __eq_op_sh_eu_;
    __EQ_SW_SH_AEJ_._2005_ = this;
    TypedExtension = RuleSet.__EQ_SW_SH_AEJ_2005;
    initialized = new __EQ_SW_SH_AEJ_2005__initialized(this);
    IsReturnTotal = new __EQ_SW_SH_AEJ_2005__IsReturnTotal(this);
  }

  /// <summary>
  /// Builds the whole AEJ chain first, then attaches this version instance to the __EQ_SW_SH_AEJ_
  /// instance that the chain created.
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    __EQ_SW_SH_AEJ_.Build(_mast_);
    new __EQ_SW_SH_AEJ_2005_(_mast_.___._EQ_._SW_._SH_._AEJ_);
  }
  #region Deleting
  public override void Delete()
  {
    IsReturnTotal.Delete(); IsReturnTotal = null;
    initialized.Delete(); initialized = null;
    TypedExtension = null;
    // The tail is captured before the next line nulls __EQ_SW_SH_AEJ_, through which it is
    // reached.
    _MasterAgreementSelectingTail_ __ = __EQ_SW_SH_AEJ_.__EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
    __EQ_SW_SH_AEJ_._2005_ = null; __EQ_SW_SH_AEJ_ = null;
    base.Delete();
    // Deletes the __EQ_SW_SH_AEJ_ instance reached through _AEJ_._SW_._SH_, and its own Delete
    // then removes the remaining chain.
    __.___._EQ_._AEJ_._SW_._SH_.Delete();
  }
  #endregion
}
#endregion
#region Typed Variables
public class __EQ_SW_SH_AEJ_2005__initialized : TypedPropertyInstance_Boolean
{
  public __EQ_SW_SH_AEJ_2005_ __EQ_SW_SH_AEJ_2005_;
    public __EQ_SW_SH_AEJ_2005__initialized(__EQ_SW_SH_AEJ_2005_ __eq_op_sh_eu_2005_) : base(__eq_op_sh_eu_2005_, __eq_op_sh_eu_2005_.TypedExtension.initialized)
  {
    __EQ_SW_SH_AEJ_2005_ = __eq_op_sh_eu_2005_;
    }

    #region Deleting
    public override void Delete()
    {
      __EQ_SW_SH_AEJ_2005_ = null;
      base.Delete();
    }
    #endregion
    public override void InitializeValue()
    {
      }
    }

  /// <summary>
  /// True exactly when the return leg's ReturnType equals "Total". It is recomputed on
  /// initialization, on initialization during loading, and on every ReturnType change.
  /// </summary>
  public class __EQ_SW_SH_AEJ_2005__IsReturnTotal : TypedPropertyInstance_Boolean
  {
    public __EQ_SW_SH_AEJ_2005_ __EQ_SW_SH_AEJ_2005_;

    private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

    public __EQ_SW_SH_AEJ_2005__IsReturnTotal(__EQ_SW_SH_AEJ_2005_ __eq_sw_sh_aej_2005_) : base(__eq_sw_sh_aej_2005_, __eq_sw_sh_aej_2005_.TypedExtension.IsReturnTotal)
    {
      __EQ_SW_SH_AEJ_2005_ = __eq_sw_sh_aej_2005_;
      returnLeg_return_ReturnType = __EQ_SW_SH_AEJ_2005_.__EQ_SW_SH_AEJ_.__EQ_SW_SH_.__EQ_SW_.returnLeg_return_ReturnType;
      returnLeg_return_ReturnType.ValueChangedEvent += ReturnLeg_return_ReturnType_ValueChangedEvent;
    }

    #region Deleting
    public override void Delete()
    {
      returnLeg_return_ReturnType.ValueChangedEvent -= ReturnLeg_return_ReturnType_ValueChangedEvent;
      returnLeg_return_ReturnType = null;
      __EQ_SW_SH_AEJ_2005_ = null;
      base.Delete();
    }
    #endregion
    /// <summary>
    /// The string comparison is ordinal and case-sensitive: "Total" gives true, while "total" or
    /// null gives false.
    /// </summary>
    private bool getValue()
    {
      return returnLeg_return_ReturnType.Value == "Total";
    }
    private void ReturnLeg_return_ReturnType_ValueChangedEvent()
    {
      ValueBoolean = getValue();
    }
    public override void InitializeValue()
    {
      ValueBoolean = getValue();
    }
    public override void InitializeValueWhileLoading()
    {
      ValueBoolean = getValue();
    }
    public override void SetTypedVariables()
    {
      new __EQ_SW_SH_AEJ_2005_ReturnTotal_(__EQ_SW_SH_AEJ_2005_);
    }
    /// <summary>
    /// Assumes _ReturnTotal_ has been built by SetTypedVariables.
    /// </summary>
    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      __EQ_SW_SH_AEJ_2005_._ReturnTotal_.Delete();
    }
  }
#endregion
  #region __EQ_SW_SH_AM_
/// <summary>
/// AM counterpart of __EQ_SW_SH_AEJ_. It joins __EQ_SW_SH_, __EQ_SH_AM_ and __EQ_AM_SW_ and follows
/// the same linking, Build and Delete order.
/// </summary>
public class __EQ_SW_SH_AM_ : TypedExtensionInstance
{
    public __EQ_SW_SH_ __EQ_SW_SH_;

    public __EQ_SH_AM_ __EQ_SH_AM_;

    public __EQ_AM_SW_ __EQ_AM_SW_;

    public __EQ_SW_SH_AM TypedExtension;

    public __EQ_SW_SH_AM__DeltaCross DeltaCross;
  /// <summary>
  /// Created if DeltaCross is true
  /// Deleted if DeltaCross is false
  /// </summary>
  public __EQ_SW_SH_AM_DeltaCross_ _DeltaCross_;

  public __EQ_SW_SH_AM_2004_ _2004_;

  public __EQ_SW_SH_AM_2009_ _2009_;

  public __EQ_SW_SH_AM_(__EQ_SW_SH_ __eq_op_sh, __EQ_SH_AM_ __eq_sh_am, __EQ_AM_SW_ __eq_am_op) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_SW_SH_AM)
  {
    __EQ_SW_SH_ = __eq_op_sh;
    __EQ_SW_SH_._AM_ = this;
    __EQ_SH_AM_ = __eq_sh_am;
    __EQ_SH_AM_._SW_ = this;
    __EQ_AM_SW_ = __eq_am_op;
    __EQ_AM_SW_._SH_ = this;
    TypedExtension = RuleSet.__EQ_SW_SH_AM;
        DeltaCross = new __EQ_SW_SH_AM__DeltaCross(this);
    if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
  DeltaCross.SetTypedVariables();
  }

  /// <summary>
  /// Same construction order as the AEJ Build, with the AM branch in place of AEJ. The last line
  /// depends on back-links set by the three preceding combined constructors.
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
    {
    new ___(_mast_);
    new __EQ_(_mast_.___);
    new __EQ_SW_(_mast_.___._EQ_);
new __EQ_SH_(_mast_.___._EQ_);
new __EQ_AM_(_mast_.___._EQ_);
        new __EQ_SW_SH_(_mast_.___._EQ_._SW_, _mast_.___._EQ_._SH_);
        new __EQ_SH_AM_(_mast_.___._EQ_._SH_, _mast_.___._EQ_._AM_);
        new __EQ_AM_SW_(_mast_.___._EQ_._AM_, _mast_.___._EQ_._SW_);
        new __EQ_SW_SH_AM_(_mast_.___._EQ_._SW_._SH_, _mast_.___._EQ_._SH_._AM_, _mast_.___._EQ_._AM_._SW_);
        }

        #region Deleting
        public override void Delete()
  {
  // The tail is captured before __EQ_AM_SW_ is nulled below.
  _MasterAgreementSelectingTail_ __ = __EQ_AM_SW_.__EQ_AM_.__EQ.__._MasterAgreementSelectingTail_;

    if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
      DeltaCross.ResetTypedVariables(null);
    DeltaCross.Delete(); DeltaCross = null;
    __EQ_AM_SW_._SH_ = null; __EQ_AM_SW_ = null;
    __EQ_SH_AM_._SW_ = null; __EQ_SH_AM_ = null;
    __EQ_SW_SH_._AM_ = null; __EQ_SW_SH_ = null;
    TypedExtension = null;
    base.Delete();
    __.___._EQ_._AM_._SW_.Delete();
    			        __.___._EQ_._SH_._AM_.Delete();
        __.___._EQ_._SW_._SH_.Delete();
__.___._EQ_._AM_.Delete();
__.___._EQ_._SH_.Delete();
__.___._EQ_._SW_.Delete();
__.___._EQ_.Delete();
__.___.Delete();
    }
    #endregion
}
#endregion
#region Typed Variables
/// <summary>
/// Mirrors __EQ_SW_SH__DeltaCross for the AM branch by copying ValueBoolean on each change event,
/// and unsubscribes on Delete.
/// </summary>
public class __EQ_SW_SH_AM__DeltaCross : TypedPropertyInstance_Boolean
{
public __EQ_SW_SH_AM_ __EQ_SW_SH_AM_;

    private __EQ_SW_SH__DeltaCross __eq_sw_sh_deltaCross;

    public __EQ_SW_SH_AM__DeltaCross(__EQ_SW_SH_AM_ __eq_sw_sh_am_) : base(__eq_sw_sh_am_, __eq_sw_sh_am_.TypedExtension.DeltaCross)
  {
    __EQ_SW_SH_AM_ = __eq_sw_sh_am_;
    __eq_sw_sh_deltaCross = __EQ_SW_SH_AM_.__EQ_SW_SH_.DeltaCross;
    __eq_sw_sh_deltaCross.ValueChangedEvent += __eq_sw_sh_deltaCross_ValueChangedEvent;
    }

  #region Deleting
  public override void Delete()
  {
    __eq_sw_sh_deltaCross.ValueChangedEvent -= __eq_sw_sh_deltaCross_ValueChangedEvent; __eq_sw_sh_deltaCross = null;
    __EQ_SW_SH_AM_ = null;
    base.Delete();
  }
  #endregion
  private void __eq_sw_sh_deltaCross_ValueChangedEvent()
  {
    ValueBoolean = __eq_sw_sh_deltaCross.ValueBoolean;
  }
  public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      __EQ_SW_SH_AM_._DeltaCross_.Delete();
    }
      public override void SetTypedVariables()
    {
      new __EQ_SW_SH_AM_DeltaCross_(__EQ_SW_SH_AM_);
    }
  }

#endregion
  #region __EQ_SW_SH_AM_2004_
/// <summary>
/// Version "2004" child of __EQ_SW_SH_AM_, built and deleted like the AEJ 2005 version.
/// </summary>
public class __EQ_SW_SH_AM_2004_ : TypedExtensionInstance
{
    public __EQ_SW_SH_AM_ __EQ_SW_SH_AM_;

    public __EQ_SW_SH_AM_2004 TypedExtension;

    public __EQ_SW_SH_AM_2004__IsReturnTotal IsReturnTotal;

    public __EQ_SW_SH_AM_2004__initialized initialized;

  /// <summary>
  /// Created if IsReturnTotal is true
  /// Deleted if IsReturnTotal is false
  /// </summary>
  public __EQ_SW_SH_AM_2004_ReturnTotal_ _ReturnTotal_;

  public __EQ_SW_SH_AM_2004_(__EQ_SW_SH_AM_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_AM_2004)
  {
    __EQ_SW_SH_AM_ = __eq_op_sh_eu_;
    __EQ_SW_SH_AM_._2004_ = this;
    TypedExtension = RuleSet.__EQ_SW_SH_AM_2004;
    IsReturnTotal = new __EQ_SW_SH_AM_2004__IsReturnTotal(this);
    initialized = new __EQ_SW_SH_AM_2004__initialized(this);
  }

  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    __EQ_SW_SH_AM_.Build(_mast_);
    new __EQ_SW_SH_AM_2004_(_mast_.___._EQ_._SW_._SH_._AM_);
  }
  #region Deleting
  public override void Delete()
  {
    initialized.Delete(); initialized = null;
    IsReturnTotal.Delete(); IsReturnTotal = null;
    TypedExtension = null;
    // The tail is read through __EQ_SW_SH_AM_ before that field is nulled on the next line.
    _MasterAgreementSelectingTail_ __ = __EQ_SW_SH_AM_.__EQ_AM_SW_.__EQ_AM_.__EQ.__._MasterAgreementSelectingTail_;
    __EQ_SW_SH_AM_._2004_ = null; __EQ_SW_SH_AM_ = null;
    base.Delete();
    // Deletes the __EQ_SW_SH_AM_ instance, which then deletes the rest of the chain built by
    // __EQ_SW_SH_AM_.Build.
    __.___._EQ_._AM_._SW_._SH_.Delete();
  }
  #endregion
}
#endregion
#endregion
}
