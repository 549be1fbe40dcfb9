/*
 * Defines the All Dividends option of the __EQ_VO_SH shares extension at two levels.
 * __EQ_VO_SH_AllDividends describes the checkbox once per rule set, while __EQ_VO_SH_AllDividends_
 * and __EQ_VO_SH_AllDividends__BooleanValue hold the per-trade value. The instance reads its
 * description from the rule set and registers itself on the parent instance. Delete undoes both in
 * reverse order.
 */
using System.Windows.Forms;
using System.Drawing;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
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
  public class __EQ_VO_SH_AllDividends : ChildBaseSharedInfoExtension
  {
    /// <summary>
    /// Shares-only extension holding the "All Dividends" checkbox.
    /// </summary>
    public __EQ_VO_SH __EQ_VO_SH;

    /// <summary>
    /// Checkbox written as an allDividends node under swAmount, after observationStartDate; its
    /// value stays on this leg.
    /// </summary>
    public Property_CheckBox            BooleanValue;
    //--------------------------------------
    public __EQ_VO_SH_AllDividends(RuleSet datastorage) : base(datastorage, "__EQ_VO_AllDividends", datastorage.__EQ_VO_SH, "__EQ_VO_AllDividends")
    {
        // Shares parent taken from the rule set. It must exist before this extension, because its
        // __EQ_VO properties anchor the checkbox's XML node and layout.
        this.__EQ_VO_SH                                    = datastorage.__EQ_VO_SH;
      
        // Written to the XML as allDividends after the swAmount sibling, and placed in the layout
        // relative to swbExpectedNOverride.
        BooleanValue                                     = new Property_CheckBox((Extension)this, "AllDividends", "All Dividends", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_VO_SH.__EQ_VO.swAmount, "allDividends", __EQ_VO_SH.__EQ_VO.observationStartDate, new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(__EQ_VO_SH.__EQ_VO.swbExpectedNOverride), IsValuePropagatedToTradeSetLegs.False);
    }
  }
  //-------------------------------
  public class __EQ_VO_SH_AllDividends_ : TypedExtensionInstance                 
  {
    public __EQ_VO_SH_ __EQ_VO_SH_;
    /// <summary>
    /// Rule set description from which this instance takes its checkbox description.
    /// </summary>
    public __EQ_VO_SH_AllDividends          TypedExtension;


    /// <summary>
    /// Per-trade checkbox value, created in the constructor and deleted first in Delete.
    /// </summary>
    public __EQ_VO_SH_AllDividends__BooleanValue                BooleanValue                    ;    // sub-level Extension
    /// <summary>
    /// The contributor is reached through the parent instance and is not stored here.
    /// </summary>
    public I__Contributor__of__EQ_VO_SH_AllDividends_ _Contributor__of__EQ_VO_AllDividends_
    {
        // Read on every access, so it follows whatever contributor the parent instance currently
        // holds.
        get 
            { return __EQ_VO_SH_.__Contributor__of__EQ_VO_SH_AllDividends_; }
    }

    //---------------------------------
    public __EQ_VO_SH_AllDividends_(__EQ_VO_SH_ __EQ_VO_sh_) : base(__EQ_VO_sh_, __EQ_VO_sh_.RuleSet.__EQ_VO_SH_AllDividends)
    {
      this.__EQ_VO_SH_ = __EQ_VO_sh_;
      // Registers itself on the parent, and Delete clears the link again before base.Delete.
      this.__EQ_VO_SH_._AllDividends_ = this;
      TypedExtension                                 =  RuleSet.__EQ_VO_SH_AllDividends;      
      // Built after TypedExtension is set, because the value's constructor reads
      // TypedExtension.BooleanValue.
      BooleanValue = new __EQ_VO_SH_AllDividends__BooleanValue(this);
    }
    /// <summary>
    /// Releases the child value first, then clears the parent's link to this instance before
    /// base.Delete runs.
    /// </summary>
    public override void Delete()
    {
      BooleanValue.Delete();    
      BooleanValue                     = null;
      TypedExtension                                 = null;
      
      __EQ_VO_SH_._AllDividends_ = null;
      __EQ_VO_SH_=null;
      
      base.Delete();
    }
  }
  
  //============================================
  public class __EQ_VO_SH_AllDividends__BooleanValue : TypedPropertyInstance_Boolean
  {
    public __EQ_VO_SH_AllDividends_ __EQ_VO_AllDividends_;
    /// <summary>
    /// Bound to the checkbox description held by the owning instance's TypedExtension.
    /// </summary>
    public __EQ_VO_SH_AllDividends__BooleanValue(__EQ_VO_SH_AllDividends_ __EQ_VO_sh_allDividends_) : base(__EQ_VO_sh_allDividends_, __EQ_VO_sh_allDividends_.TypedExtension.BooleanValue)
    {
      this.__EQ_VO_AllDividends_                = __EQ_VO_sh_allDividends_;      
    }
    /// <summary>
    /// Drops the link to the owning instance before the base removal.
    /// </summary>
    public override void Delete()
    {
        __EQ_VO_AllDividends_                     = null;
      
      base.Delete();
    }
    public override void InitializeValue()
    {
      // A new trade defaults to including all dividends.
      ValueBoolean = true;
    }        
  }  
}
