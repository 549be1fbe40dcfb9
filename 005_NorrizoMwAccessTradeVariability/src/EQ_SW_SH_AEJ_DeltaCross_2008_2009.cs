/*
 * Declares rule-set extensions for equity swap supplements, together with their per-trade
 * instances. There is a DeltaCross extension with an offshore-cross checkbox, 2008 and 2009
 * extensions that carry IsReturnTotal and initialized flags, and a 2009 extension with an optional
 * early termination checkbox. Each definition class is built once against a RuleSet, sets a
 * back-link on its parent definition and creates its property definitions. Each instance class
 * (trailing underscore) is built against a parent instance, links itself into that parent, takes
 * its definition from RuleSet and creates property instances. Build creates the parent chain
 * before the instance. Delete removes the property instances, clears the back-links, calls
 * base.Delete and then deletes a node on the master agreement tail.
 */
using System;


using System.Windows.Forms;
using DevExpress.XtraLayout;


//■use of tabs is not allowed (copy this . <- ) (exept this file)
//■don't edit this file (it contain class definitions only)
//■this file has to contain code written in one language only (sql is not considered to be a language here)
//(it can be several files, but shouldn't.)

//■variable names   without  space before it   and containg   '_' character    should only be defined in this file. There is internal mechanism that depend on definitions in this file.
//■variable names   without  space before it   and containg   '_' character are reserved.
//■variable names                   with space before it   and if not followed with numbers means really quick and dirty code (could be called '10 minutes project'). if only dirty, use '..' . if quick but not dirty, use '.16.'

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Definition of the DeltaCross extension under __EQ_SW_SH_AEJ. Every
	/// __EQ_SW_SH_AEJ_DeltaCross_ instance reads this one object back through
	/// RuleSet.__EQ_SW_SH_AEJ_DeltaCross.
	/// </summary>
	public class __EQ_SW_SH_AEJ_DeltaCross : BaseSupplementExtensionOptional
	{
		/// <summary>
		/// Parent definition, taken from the same RuleSet the base constructor receives.
		/// </summary>
		public __EQ_SW_SH_AEJ __EQ_SW_SH_AEJ;

		public Property_CheckBox OffshoreCross;
		/// <summary>
		/// Definition-side slot for the linked offshore-cross extension; this class never assigns
		/// it.
		/// </summary>
		public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross _OffshoreCross;

		/// <summary>
		/// The base arguments dereference ruleSet.__EQ_SW_SH_AEJ, so that parent definition must be
		/// built on the RuleSet before this constructor runs, or a NullReferenceException follows.
		/// </summary>
		public __EQ_SW_SH_AEJ_DeltaCross(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_AEJ_DeltaCross", ruleSet.__EQ_SW_SH_AEJ, "DeltaCross", ruleSet.__EQ_SW_SH_AEJ.DeltaCross)
		{
			this.__EQ_SW_SH_AEJ = ruleSet.__EQ_SW_SH_AEJ;

			// Back-link from the parent definition to this extension. Instances do not use it:
			// they read the definition through RuleSet instead.
			this.__EQ_SW_SH_AEJ._DeltaCross = this;

			// The value maps to the element swbOffshoreCross, appended as last child of the
			// DeltaCross node in the Swbml document. The control is laid out relative to
			// PriceAmount, and the value is not propagated to trade set legs. Both referenced
			// DeltaCross definitions must already exist on the RuleSet.
			OffshoreCross = new Property_CheckBox(this, "OffshoreCross", "Offshore Cross",
				new PropertyXmlAdapter(
				new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH.DeltaCross, "swbOffshoreCross", new XmlValueExtractor_ThereNotThere())),
				new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_SW_SH_DeltaCross.PriceAmount),
				IsValuePropagatedToTradeSetLegs.False);
		}
	}

	//instance

	//■on instantiation of Link, apply instantiation of Linked, (on getting Linked - set Link)
	public class __EQ_SW_SH_AEJ_DeltaCross_ : TypedExtensionInstance
	{
		/// <summary>
		/// Owning instance. The constructor also sets the owner's _DeltaCross_ to this, so the link
		/// runs both ways once construction ends.
		/// </summary>
		public __EQ_SW_SH_AEJ_ __EQ_SW_SH_AEJ_;

		/// <summary>
		/// The RuleSet's DeltaCross definition; cleared in Delete so it is not held after teardown.
		/// </summary>
		public __EQ_SW_SH_AEJ_DeltaCross TypedExtension;
		public __EQ_SW_SH_AEJ_DeltaCross__OffshoreCross OffshoreCross;
		/// <summary>
		/// The linked offshore-cross instance, expected only while the box is ticked.
		/// ResetTypedVariables on the property deletes it and sets this field back to null.
		/// </summary>
		public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_ _OffshoreCross_;

		/// <summary>
		/// The base receives the definition through the parent's RuleSet, so the parent instance
		/// must be fully constructed first.
		/// </summary>
		public __EQ_SW_SH_AEJ_DeltaCross_(__EQ_SW_SH_AEJ_ __eq_op_sh_aej_) : base(__eq_op_sh_aej_, __eq_op_sh_aej_.RuleSet.__EQ_SW_SH_AEJ_DeltaCross)
		{
			this.__EQ_SW_SH_AEJ_ = __eq_op_sh_aej_;
			this.__EQ_SW_SH_AEJ_._DeltaCross_ = this;

			// Must be set before the property instance is created, because that constructor reads
			// TypedExtension.OffshoreCross.
			TypedExtension = RuleSet.__EQ_SW_SH_AEJ_DeltaCross;

			OffshoreCross = new __EQ_SW_SH_AEJ_DeltaCross__OffshoreCross(this);
			// A trade that starts with the box ticked gets its linked instance right away; with
			// the box clear, nothing more is built.
			if (OffshoreCross.ValueBoolean == true)
			{
				// Keeps a second linked instance from being created when one is already attached.
				if (_OffshoreCross_ == null)
				{
					OffshoreCross.SetTypedVariables();
				}
			}
		}

		public override void Delete()
		{
			// Only a ticked box can have a linked instance to remove.
			if (OffshoreCross.ValueBoolean == true)
			{
				if (_OffshoreCross_ != null)
				{
					// Runs before OffshoreCross.Delete because ResetTypedVariables reaches
					// _OffshoreCross_ through the property's back-reference. The property's Delete
					// nulls that reference, so the reverse order would throw.
					OffshoreCross.ResetTypedVariables(null);
				}
			}
			OffshoreCross.Delete();
			OffshoreCross = null;

			// Own references are cleared before base.Delete so nothing reachable from here points
			// at the deleted definition.
			TypedExtension = null;
			base.Delete();
		}
	}

	/// <summary>
	/// Per-trade value of the OffshoreCross checkbox. SetTypedVariables and ResetTypedVariables
	/// create and remove the linked offshore-cross instance hung on the owner.
	/// </summary>
	public class __EQ_SW_SH_AEJ_DeltaCross__OffshoreCross : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AEJ_DeltaCross_ __EQ_SW_SH_AEJ_DeltaCross_;

		/// <summary>
		/// Reads the checkbox definition from the owner's TypedExtension, which the owner sets just
		/// before creating this.
		/// </summary>
		public __EQ_SW_SH_AEJ_DeltaCross__OffshoreCross(__EQ_SW_SH_AEJ_DeltaCross_ __eq_op_sh_aej_deltaCross_) : base(__eq_op_sh_aej_deltaCross_, __eq_op_sh_aej_deltaCross_.TypedExtension.OffshoreCross)
		{
			this.__EQ_SW_SH_AEJ_DeltaCross_ = __eq_op_sh_aej_deltaCross_;
		}

		public override void Delete()
		{
			// After this the reset path can no longer reach the owner, so the owner removes linked
			// objects before calling Delete.
			this.__EQ_SW_SH_AEJ_DeltaCross_ = null;
			base.Delete();
		}

		public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
		{
			// Requires an attached linked instance. The owner's Delete checks _OffshoreCross_ for
			// null before calling here; with none attached, this line throws.
			__EQ_SW_SH_AEJ_DeltaCross_._OffshoreCross_.Delete();
			// Nulling the slot lets the owner's null check treat it as free, so a later tick can
			// create a fresh instance.
			__EQ_SW_SH_AEJ_DeltaCross_._OffshoreCross_ = null;
		}

		public override void SetTypedVariables()
		{
			// The new object is not kept here; only the owning instance is handed to its
			// constructor.
			new __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_(__EQ_SW_SH_AEJ_DeltaCross_);
		}
	}
	/// <summary>
	/// 2009 variant under __EQ_SW_SH_EU with two control-less boolean properties, IsReturnTotal and
	/// initialized. Neither is propagated to trade set legs.
	/// </summary>
	public class __EQ_SW_SH_EU_2009 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH_EU __EQ_SW_SH_EU;
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;
		public __EQ_SW_SH_EU_2009_ReturnTotal _ReturnTotal;

		/// <summary>
		/// dataStorage.__EQ_SW_SH_EU must already exist, since it is passed to the base and linked
		/// below.
		/// </summary>
		public __EQ_SW_SH_EU_2009(RuleSet dataStorage) : base(dataStorage, "EQ_SW_SH_EU_2009", dataStorage.__EQ_SW_SH_EU, "2009")
		{
			__EQ_SW_SH_EU = dataStorage.__EQ_SW_SH_EU;
			__EQ_SW_SH_EU._2009 = this;

			IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	/// <summary>
	/// Per-trade instance of the EU 2009 extension; owns one IsReturnTotal and one initialized
	/// property instance.
	/// </summary>
	public class __EQ_SW_SH_EU_2009_ : TypedExtensionInstance
	{
		public __EQ_SW_SH_EU_ __EQ_SW_SH_EU_;

		public __EQ_SW_SH_EU_2009 TypedExtension;
		public __EQ_SW_SH_EU_2009__IsReturnTotal IsReturnTotal;
		public __EQ_SW_SH_EU_2009__initialized initialized;
		public __EQ_SW_SH_EU_2009_ReturnTotal_ _ReturnTotal_;

		public __EQ_SW_SH_EU_2009_(__EQ_SW_SH_EU_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_EU_2009)
		{
			this.__EQ_SW_SH_EU_ = __eq_op_sh_eu_;
			// Back-link from the parent instance; Delete sets it to null again before base.Delete.
			this.__EQ_SW_SH_EU_._2009_ = this;

			// Must precede the property constructors, which read their definitions from
			// TypedExtension.
			TypedExtension = RuleSet.__EQ_SW_SH_EU_2009;
			IsReturnTotal = new __EQ_SW_SH_EU_2009__IsReturnTotal(this);
			initialized = new __EQ_SW_SH_EU_2009__initialized(this);
		}

		/// <summary>
		/// Creates the parent chain first, because the constructor below reads the parent instance
		/// from the tail and then its RuleSet.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_EU_.Build(_mast_);//reach
			// The result is not stored, because the constructor itself attaches the object to the
			// parent through _2009_.
			new __EQ_SW_SH_EU_2009_(_mast_.___._EQ_._SW_._SH_._EU_);
		}

		public override void Delete()
		{
			// Property instances go first, in reverse of creation. IsReturnTotal's Delete also
			// detaches its return type handler.
			initialized.Delete();
			initialized = null;
			IsReturnTotal.Delete();
			IsReturnTotal = null;

			TypedExtension = null;

			// The tail is captured while the owner chain is still intact, since the owner link is
			// nulled two lines below.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_SH_EU_._2009_ = null;
			__EQ_SW_SH_EU_ = null;
			base.Delete();
			// After this instance is gone, the tail node at _EQ_._EU_._SW_._SH_ is deleted as
			// well.
			_mast_.___._EQ_._EU_._SW_._SH_.Delete();
		}
	}

	/// <summary>
	/// Flag derived from the swap's return leg return type rather than entered by the user. It is
	/// recomputed whenever that value changes.
	/// </summary>
	public class __EQ_SW_SH_EU_2009__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_EU_2009_ __EQ_SW_SH_EU_2009_;

		/// <summary>
		/// Held so Delete can detach the handler from the same object it was attached to.
		/// </summary>
		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_EU_2009__IsReturnTotal(__EQ_SW_SH_EU_2009_ __eq_sw_sh_eu_2009_) : base(__eq_sw_sh_eu_2009_, __eq_sw_sh_eu_2009_.TypedExtension.IsReturnTotal)
		{
			this.__EQ_SW_SH_EU_2009_ = __eq_sw_sh_eu_2009_;

			// Reached through the owner chain up to the swap instance, so the whole chain must be
			// built first, which Build ensures.
			returnLeg_return_ReturnType = this.__EQ_SW_SH_EU_2009_.__EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_SW_.returnLeg_return_ReturnType;
			returnLeg_return_ReturnType.ValueChangedEvent += new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			// A new delegate with the same target and method compares equal in C#, so this removes
			// the handler added in the constructor. Without it the event would keep this object
			// alive and keep writing to it.
			returnLeg_return_ReturnType.ValueChangedEvent -= new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType = null;

			this.__EQ_SW_SH_EU_2009_ = null;
			base.Delete();
		}

		private bool getValue()
		{
			// Example: a return type of "Total" yields true; "Price" yields false.
			return returnLeg_return_ReturnType.Value == "Total";
		}

		private void ReturnLeg_return_ReturnType_ValueChangedEvent()
		{
			ValueBoolean = getValue();
		}

		/// <summary>
		/// Computes the flag once at start and again while loading; after that the change event
		/// keeps it in sync.
		/// </summary>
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
			// The created object is not kept here; only the owner is handed to its constructor.
			new __EQ_SW_SH_EU_2009_ReturnTotal_(__EQ_SW_SH_EU_2009_);
		}

		public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
		{
			// Deletes the owner's ReturnTotal instance. It requires one to be attached and leaves
			// the field set.
			__EQ_SW_SH_EU_2009_._ReturnTotal_.Delete();
		}
	}

	/// <summary>
	/// Control-less flag with no behaviour of its own beyond the link to its owner.
	/// </summary>
	public class __EQ_SW_SH_EU_2009__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_EU_2009_ __EQ_SW_SH_EU_2009_;

		public __EQ_SW_SH_EU_2009__initialized(__EQ_SW_SH_EU_2009_ __eq_op_sh_eu_2009_) : base(__eq_op_sh_eu_2009_, __eq_op_sh_eu_2009_.TypedExtension.initialized)
		{
			this.__EQ_SW_SH_EU_2009_ = __eq_op_sh_eu_2009_;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_EU_2009_ = null;
			base.Delete();
		}

		/// <summary>
		/// The empty override means the base InitializeValue does not run, so the value changes
		/// only when something sets it.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
	/// <summary>
	/// Same shape as the EU 2009 definition, built on __EQ_SW_SH_AM.
	/// </summary>
	public class __EQ_SW_SH_AM_2009 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH_AM __EQ_SW_SH_AM;
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;
		public __EQ_SW_SH_AM_2009_ReturnTotal _ReturnTotal;

		public __EQ_SW_SH_AM_2009(RuleSet dataStorage) : base(dataStorage, "EQ_SW_SH_AM_2009", dataStorage.__EQ_SW_SH_AM, "2009")
		{
			__EQ_SW_SH_AM = dataStorage.__EQ_SW_SH_AM;
			__EQ_SW_SH_AM._2009 = this;

			IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	/// <summary>
	/// Same lifecycle as the EU 2009 instance; Build and the constructor work on the AM parent.
	/// </summary>
	public class __EQ_SW_SH_AM_2009_ : TypedExtensionInstance
	{
		public __EQ_SW_SH_AM_ __EQ_SW_SH_AM_;

		public __EQ_SW_SH_AM_2009 TypedExtension;
		public __EQ_SW_SH_AM_2009__IsReturnTotal IsReturnTotal;
		public __EQ_SW_SH_AM_2009__initialized initialized;
		public __EQ_SW_SH_AM_2009_ReturnTotal_ _ReturnTotal_;

		public __EQ_SW_SH_AM_2009_(__EQ_SW_SH_AM_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_AM_2009)
		{
			this.__EQ_SW_SH_AM_ = __eq_op_sh_eu_;
			this.__EQ_SW_SH_AM_._2009_ = this;

			TypedExtension = RuleSet.__EQ_SW_SH_AM_2009;
			IsReturnTotal = new __EQ_SW_SH_AM_2009__IsReturnTotal(this);
			initialized = new __EQ_SW_SH_AM_2009__initialized(this);
		}

		/// <summary>
		/// Builds the AM parent chain before this instance, for the same reason as the EU Build.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_AM_.Build(_mast_);//reach
			new __EQ_SW_SH_AM_2009_(_mast_.___._EQ_._SW_._SH_._AM_);
		}

		public override void Delete()
		{
			initialized.Delete();
			initialized = null;
			IsReturnTotal.Delete();
			IsReturnTotal = null;

			TypedExtension = null;

			// Captured before the owner link is cleared; after base.Delete, the node at
			// _EQ_._AM_._SW_._SH_ is deleted.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_SW_SH_AM_.__EQ_AM_SW_.__EQ_AM_.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_SH_AM_._2009_ = null;
			__EQ_SW_SH_AM_ = null;
			base.Delete();
			_mast_.___._EQ_._AM_._SW_._SH_.Delete();
		}
	}

	public class __EQ_SW_SH_AM_2009__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AM_2009_ __EQ_SW_SH_AM_2009_;

		public __EQ_SW_SH_AM_2009__initialized(__EQ_SW_SH_AM_2009_ __eq_op_sh_eu_2009_) : base(__eq_op_sh_eu_2009_, __eq_op_sh_eu_2009_.TypedExtension.initialized)
		{
			this.__EQ_SW_SH_AM_2009_ = __eq_op_sh_eu_2009_;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2009_ = null;
			base.Delete();
		}

		/// <summary>
		/// Empty on purpose in effect: the base initialization is skipped, as in the EU variant.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}

	/// <summary>
	/// Mirrors the return type the same way as the EU flag, but reaches the swap through
	/// __EQ_SW_SH_ instead.
	/// </summary>
	public class __EQ_SW_SH_AM_2009__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AM_2009_ __EQ_SW_SH_AM_2009_;

		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_AM_2009__IsReturnTotal(__EQ_SW_SH_AM_2009_ _here_) : base(_here_, _here_.TypedExtension.IsReturnTotal)
		{
			this.__EQ_SW_SH_AM_2009_ = _here_;

			returnLeg_return_ReturnType = this.__EQ_SW_SH_AM_2009_.__EQ_SW_SH_AM_.__EQ_SW_SH_.__EQ_SW_.returnLeg_return_ReturnType;
			returnLeg_return_ReturnType.ValueChangedEvent += new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			// Detaches the handler before the reference is dropped; see the EU variant for why
			// this matters.
			returnLeg_return_ReturnType.ValueChangedEvent -= new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType = null;

			this.__EQ_SW_SH_AM_2009_ = null;
			base.Delete();
		}

		private bool getValue()
		{
			// "Total" gives true; any other value gives false.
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
			new __EQ_SW_SH_AM_2009_ReturnTotal_(__EQ_SW_SH_AM_2009_);
		}

		public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
		{
			// Requires an attached ReturnTotal instance; the field is left set.
			__EQ_SW_SH_AM_2009_._ReturnTotal_.Delete();
		}
	}
	/// <summary>
	/// 2009 variant under __EQ_SW_SH_AEJ; same two flags as the EU and AM variants.
	/// </summary>
	public class __EQ_SW_SH_AEJ_2009 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH_AEJ __EQ_SW_SH_AEJ;
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;
		public __EQ_SW_SH_AEJ_2009_ReturnTotal _ReturnTotal;

		public __EQ_SW_SH_AEJ_2009(RuleSet dataStorage) : base(dataStorage, "EQ_SW_SH_AEJ_2009", dataStorage.__EQ_SW_SH_AEJ, "2009")
		{
			__EQ_SW_SH_AEJ = dataStorage.__EQ_SW_SH_AEJ;
			__EQ_SW_SH_AEJ._2009 = this;

			IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	public class __EQ_SW_SH_AEJ_2009_ : TypedExtensionInstance
	{
		public __EQ_SW_SH_AEJ_ __EQ_SW_SH_AEJ_;

		public __EQ_SW_SH_AEJ_2009 TypedExtension;
		public __EQ_SW_SH_AEJ_2009__IsReturnTotal IsReturnTotal;
		public __EQ_SW_SH_AEJ_2009__initialized initialized;
		public __EQ_SW_SH_AEJ_2009_ReturnTotal_ _ReturnTotal_;

		/// <summary>
		/// Unlike EU and AM, initialized is created before IsReturnTotal. Delete removes them in
		/// the reverse order.
		/// </summary>
		public __EQ_SW_SH_AEJ_2009_(__EQ_SW_SH_AEJ_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_AEJ_2009)
		{
			this.__EQ_SW_SH_AEJ_ = __eq_op_sh_eu_;
			this.__EQ_SW_SH_AEJ_._2009_ = this;

			TypedExtension = RuleSet.__EQ_SW_SH_AEJ_2009;
			initialized = new __EQ_SW_SH_AEJ_2009__initialized(this);
			IsReturnTotal = new __EQ_SW_SH_AEJ_2009__IsReturnTotal(this);
		}

		/// <summary>
		/// The AEJ parent chain is built first; this and the 2008 instance both attach to the same
		/// AEJ parent.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_AEJ_.Build(_mast_);//reach
			new __EQ_SW_SH_AEJ_2009_(_mast_.___._EQ_._SW_._SH_._AEJ_);
		}

		public override void Delete()
		{
			IsReturnTotal.Delete();
			IsReturnTotal = null;

			initialized.Delete();
			initialized = null;

			TypedExtension = null;

			// Captured before the owner link is cleared; after base.Delete, the node at
			// _EQ_._AEJ_._SW_._SH_ is deleted.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_SW_SH_AEJ_.__EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_SH_AEJ_._2009_ = null;
			__EQ_SW_SH_AEJ_ = null;
			base.Delete();
			_mast_.___._EQ_._AEJ_._SW_._SH_.Delete();
		}
	}

	public class __EQ_SW_SH_AEJ_2009__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AEJ_2009_ __EQ_SW_SH_AEJ_2009_;

		public __EQ_SW_SH_AEJ_2009__initialized(__EQ_SW_SH_AEJ_2009_ __eq_op_sh_eu_2009_) : base(__eq_op_sh_eu_2009_, __eq_op_sh_eu_2009_.TypedExtension.initialized)
		{
			this.__EQ_SW_SH_AEJ_2009_ = __eq_op_sh_eu_2009_;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AEJ_2009_ = null;
			base.Delete();
		}

		public override void InitializeValue()
		{
		}
	}

	/// <summary>
	/// Return type mirror for AEJ 2009; stays in sync through the change event until Delete.
	/// </summary>
	public class __EQ_SW_SH_AEJ_2009__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AEJ_2009_ __EQ_SW_SH_AEJ_2009_;

		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_AEJ_2009__IsReturnTotal(__EQ_SW_SH_AEJ_2009_ __eq_sw_sh_aej_2009_) : base(__eq_sw_sh_aej_2009_, __eq_sw_sh_aej_2009_.TypedExtension.IsReturnTotal)
		{
			this.__EQ_SW_SH_AEJ_2009_ = __eq_sw_sh_aej_2009_;

			returnLeg_return_ReturnType = this.__EQ_SW_SH_AEJ_2009_.__EQ_SW_SH_AEJ_.__EQ_SW_SH_.__EQ_SW_.returnLeg_return_ReturnType;
			returnLeg_return_ReturnType.ValueChangedEvent += new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			// Handler removal must come before base.Delete; otherwise later value changes keep
			// updating a deleted instance.
			returnLeg_return_ReturnType.ValueChangedEvent -= new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType = null;

			this.__EQ_SW_SH_AEJ_2009_ = null;
			base.Delete();
		}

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
			new __EQ_SW_SH_AEJ_2009_ReturnTotal_(__EQ_SW_SH_AEJ_2009_);
		}

		public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
		{
			// Requires an attached ReturnTotal instance.
			__EQ_SW_SH_AEJ_2009_._ReturnTotal_.Delete();
		}
	}
	/// <summary>
	/// 2008 variant under __EQ_SW_SH_AEJ. It sets _2008 on the parent, so it can coexist with the
	/// 2009 link.
	/// </summary>
	public class __EQ_SW_SH_AEJ_2008 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH_AEJ __EQ_SW_SH_AEJ;
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;
		public __EQ_SW_SH_AEJ_2008_ReturnTotal _ReturnTotal;

		public __EQ_SW_SH_AEJ_2008(RuleSet dataStorage) : base(dataStorage, "EQ_SW_SH_AEJ_2008", dataStorage.__EQ_SW_SH_AEJ, "2008")
		{
			__EQ_SW_SH_AEJ = dataStorage.__EQ_SW_SH_AEJ;
			__EQ_SW_SH_AEJ._2008 = this;

			IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	public class __EQ_SW_SH_AEJ_2008_ : TypedExtensionInstance
	{
		public __EQ_SW_SH_AEJ_ __EQ_SW_SH_AEJ_;

		public __EQ_SW_SH_AEJ_2008 TypedExtension;
		public __EQ_SW_SH_AEJ_2008__IsReturnTotal IsReturnTotal;
		public __EQ_SW_SH_AEJ_2008__initialized initialized;
		public __EQ_SW_SH_AEJ_2008_ReturnTotal_ _ReturnTotal_;

		/// <summary>
		/// Same construction order as AEJ 2009: initialized before IsReturnTotal.
		/// </summary>
		public __EQ_SW_SH_AEJ_2008_(__EQ_SW_SH_AEJ_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_AEJ_2008)
		{
			this.__EQ_SW_SH_AEJ_ = __eq_op_sh_eu_;
			this.__EQ_SW_SH_AEJ_._2008_ = this;


			TypedExtension = RuleSet.__EQ_SW_SH_AEJ_2008;
			initialized = new __EQ_SW_SH_AEJ_2008__initialized(this);
			IsReturnTotal = new __EQ_SW_SH_AEJ_2008__IsReturnTotal(this);
		}

		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_AEJ_.Build(_mast_);//reach
			// Attaches to the same AEJ parent instance as the 2009 Build, through _2008_ instead
			// of _2009_.
			new __EQ_SW_SH_AEJ_2008_(_mast_.___._EQ_._SW_._SH_._AEJ_);
		}

		public override void Delete()
		{
			IsReturnTotal.Delete();
			IsReturnTotal = null;

			initialized.Delete();
			initialized = null;

			TypedExtension = null;

			// After base.Delete, the AEJ tail node is deleted, the same node the AEJ 2009 Delete
			// removes.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_SW_SH_AEJ_.__EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_SH_AEJ_._2008_ = null;
			__EQ_SW_SH_AEJ_ = null;
			base.Delete();
			_mast_.___._EQ_._AEJ_._SW_._SH_.Delete();
		}
	}

	public class __EQ_SW_SH_AEJ_2008__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AEJ_2008_ __EQ_SW_SH_AEJ_2008_;

		public __EQ_SW_SH_AEJ_2008__initialized(__EQ_SW_SH_AEJ_2008_ __eq_op_sh_eu_2008_) : base(__eq_op_sh_eu_2008_, __eq_op_sh_eu_2008_.TypedExtension.initialized)
		{
			this.__EQ_SW_SH_AEJ_2008_ = __eq_op_sh_eu_2008_;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AEJ_2008_ = null;
			base.Delete();
		}

		/// <summary>
		/// Base initialization is skipped, as in the other variants.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}

	/// <summary>
	/// Return type mirror for AEJ 2008; same derivation and subscription rules as the 2009 flag.
	/// </summary>
	public class __EQ_SW_SH_AEJ_2008__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AEJ_2008_ __EQ_SW_SH_AEJ_2008_;

		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_AEJ_2008__IsReturnTotal(__EQ_SW_SH_AEJ_2008_ __eq_sw_sh_aej_2008_) : base(__eq_sw_sh_aej_2008_, __eq_sw_sh_aej_2008_.TypedExtension.IsReturnTotal)
		{
			this.__EQ_SW_SH_AEJ_2008_ = __eq_sw_sh_aej_2008_;

			returnLeg_return_ReturnType = this.__EQ_SW_SH_AEJ_2008_.__EQ_SW_SH_AEJ_.__EQ_SW_SH_.__EQ_SW_.returnLeg_return_ReturnType;
			returnLeg_return_ReturnType.ValueChangedEvent += new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			returnLeg_return_ReturnType.ValueChangedEvent -= new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType = null;

			this.__EQ_SW_SH_AEJ_2008_ = null;
			base.Delete();
		}

		private bool getValue()
		{
			// "Total" gives true; any other value gives false.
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
			new __EQ_SW_SH_AEJ_2008_ReturnTotal_(__EQ_SW_SH_AEJ_2008_);
		}

		public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
		{
			// Requires an attached ReturnTotal instance.
			__EQ_SW_SH_AEJ_2008_._ReturnTotal_.Delete();
		}
	}
	/// <summary>
	/// 2009 variant under __EQ_SW_IN_EU, adding a single Optional Early Termination checkbox.
	/// </summary>
	public class __EQ_SW_IN_EU_2009 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_IN_EU __EQ_SW_IN_EU;
		public Property_CheckBox OptionalEarlyTermination;

		public __EQ_SW_IN_EU_2009(RuleSet dataStorage) : base(dataStorage, "EQ_SW_IN_EU_2009", dataStorage.__EQ_SW_IN_EU, "2009")
		{
			__EQ_SW_IN_EU = dataStorage.__EQ_SW_IN_EU;
			__EQ_SW_IN_EU._2009 = this;

			// The value maps to the element optionalEarlyTermination, written with text "true" and
			// no attributes. It is placed after the returnLeg sibling under
			// equitySwapTransactionSupplement in the Swbml document, and the control sits relative
			// to MultipleExchangeIndexAnnexFallback.
			OptionalEarlyTermination = new Property_CheckBox(this, "OptionalEarlyTermination", "Optional Early Termination",
			new PropertyXmlAdapter(
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_SW.equitySwapTransactionSupplement, "optionalEarlyTermination", "true", new XmlAttributeDefinition_None(), RuleSet.__EQ._SW.returnLeg, new XmlValueExtractor_ThereNotThere())),
				new PropertyControlLayout_RelativeToUp(__EQ_SW_IN_EU.MultipleExchangeIndexAnnexFallback),
				IsValuePropagatedToTradeSetLegs.False);
		}
	}

	/// <summary>
	/// Per-trade instance holding only the early termination flag; it has no linked objects to
	/// manage.
	/// </summary>
	public class __EQ_SW_IN_EU_2009_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_EU_ __EQ_SW_IN_EU_;

		public __EQ_SW_IN_EU_2009 TypedExtension;
		public __EQ_SW_IN_EU_2009__OptionalEarlyTermination OptionalEarlyTermination;

		public __EQ_SW_IN_EU_2009_(__EQ_SW_IN_EU_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_IN_EU_2009)
		{
			this.__EQ_SW_IN_EU_ = __eq_op_sh_eu_;
			this.__EQ_SW_IN_EU_._2009_ = this;

			TypedExtension = RuleSet.__EQ_SW_IN_EU_2009;
			OptionalEarlyTermination = new __EQ_SW_IN_EU_2009__OptionalEarlyTermination(this);
		}

		/// <summary>
		/// Builds the IN EU parent chain, then attaches this instance through _2009_ on
		/// _EQ_._SW_._IN_._EU_.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			Norrizo.MwAccess.TradeVariability.__EQ_SW_IN_EU_.Build(_mast_);//reach
			new __EQ_SW_IN_EU_2009_(_mast_.___._EQ_._SW_._IN_._EU_);
		}

		public override void Delete()
		{
			OptionalEarlyTermination.Delete();
			OptionalEarlyTermination = null;

			TypedExtension = null;

			// Captured while the owner chain is intact; after base.Delete, the node at
			// _EQ_._EU_._SW_._IN_ is deleted.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_SW_IN_EU_.__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_IN_EU_._2009_ = null;
			__EQ_SW_IN_EU_ = null;
			base.Delete();
			_mast_.___._EQ_._EU_._SW_._IN_.Delete();
		}
	}

	/// <summary>
	/// Per-trade checkbox value; holds only the owner link, which Delete clears before base.Delete.
	/// </summary>
	public class __EQ_SW_IN_EU_2009__OptionalEarlyTermination : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_EU_2009_ __EQ_SW_IN_EU_2009_;

		public __EQ_SW_IN_EU_2009__OptionalEarlyTermination(__EQ_SW_IN_EU_2009_ __eq_sw_in_eu_2009_) : base(__eq_sw_in_eu_2009_, __eq_sw_in_eu_2009_.TypedExtension.OptionalEarlyTermination)
		{
			this.__EQ_SW_IN_EU_2009_ = __eq_sw_in_eu_2009_;
		}

		public override void Delete()
		{
			this.__EQ_SW_IN_EU_2009_ = null;
			base.Delete();
		}
	}
}
