/*
 * Binds a document-type code, held in an item-list property, to the typed object tree under a
 * _MasterAgreementSelectingTail_, and pre-fills that tree from an imported deal when the code
 * changes in the GUI. ResetTypedVariables deletes the subtree of a previously selected code.
 * SetTypedVariables builds the subtree for the current Value by calling one static Build method
 * per code. Both switches recognise the same set of codes, so a new code must be added to both.
 * ValueChanged_OccuringInTheGui reinitialises GUI-only items and, when the broker intraday trade
 * id matches an imported deal, copies that deal's figures into whichever _OP_, _VS_, _VO_, _DS_ or
 * _SW_ branch exists.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Item-list property whose selected code decides which typed subtree exists under its owning
	/// tail. The item list itself comes from the base class, built from the tail's
	/// TypedExtension.DocumentTypeCode.
	/// </summary>
	public class _MasterAgreementSelectingTail__DocumentTypeCode :
		TypedPropertyInstance_ItemList_Constant
	{
		/// <summary>
		/// Typed back-reference to the owner. Every Delete and Build call in the two switches goes
		/// through it, so it must be set before either switch runs.
		/// </summary>
		public _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;

		/// <summary>
		/// The owner is passed twice: to the base together with its DocumentTypeCode extension, and
		/// into the typed field below. A null owner fails while the base arguments are evaluated,
		/// before the field is ever assigned.
		/// </summary>
		public _MasterAgreementSelectingTail__DocumentTypeCode(
			_MasterAgreementSelectingTail_ _masterAgreementSelectingTail_) :
			base(_masterAgreementSelectingTail_, _masterAgreementSelectingTail_.TypedExtension.DocumentTypeCode)
		{
			this._MasterAgreementSelectingTail_ = _masterAgreementSelectingTail_;
		}

		/// <summary>
		/// Drops the back-reference before base cleanup runs. After Delete, the reset and set
		/// methods can no longer reach any subtree through this instance.
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelectingTail_ = null;
			base.Delete();
		}

		/// <summary>
		/// Removes the subtree built for the code given as the argument, which is the code that was
		/// selected before the change, not the current Value. Each case calls Delete on the node at
		/// the matching path under the tail's ___ member.
		/// </summary>
		public override void ResetTypedVariables(
			string managedModePropertySelectedExtensionCode)
		{
			// No earlier selection means no subtree to remove, so a null or empty code returns
			// without throwing. Any other string must match a case below.
			if (managedModePropertySelectedExtensionCode == null || managedModePropertySelectedExtensionCode == "")
			{
				return;
			}

			// Each case maps one code to its path segment by segment; for example
			// "EQ_SW_IN_AEJ_2009" deletes ___._EQ_._SW_._IN_._AEJ_._2009_. The _VO_ codes end in
			// _NONE_ instead of a number.
			switch (managedModePropertySelectedExtensionCode)
			{
				#region // EQ_OP

				case "EQ_OP_SH_EU_2004": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._EU_._2004_.Delete(); break; }
				case "EQ_OP_SH_EU_2007": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._EU_._2007_.Delete(); break; }
				case "EQ_OP_SH_AM_2004": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._AM_._2004_.Delete(); break; }
				case "EQ_OP_SH_AM_2008": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._AM_._2008_.Delete(); break; }
				case "EQ_OP_SH_AM_2009": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._AM_._2009_.Delete(); break; }
				case "EQ_OP_SH_JP_2005": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._JP_._2005_.Delete(); break; }
				case "EQ_OP_SH_JP_2008": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._JP_._2008_.Delete(); break; }
				case "EQ_OP_SH_AEJ_2005": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._AEJ_._2005_.Delete(); break; }
				case "EQ_OP_SH_AEJ_2008": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._AEJ_._2008_.Delete(); break; }
				case "EQ_OP_SH_EMEA_2010": { _MasterAgreementSelectingTail_.___._EQ_._OP_._SH_._EMEA_._2010_.Delete(); break; }

				case "EQ_OP_IN_EU_2004": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._EU_._2004_.Delete(); break; }
				case "EQ_OP_IN_EU_2007": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._EU_._2007_.Delete(); break; }
				case "EQ_OP_IN_AM_2004": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._AM_._2004_.Delete(); break; }
				case "EQ_OP_IN_AM_2008": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._AM_._2008_.Delete(); break; }
				case "EQ_OP_IN_AM_2009": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._AM_._2009_.Delete(); break; }
				case "EQ_OP_IN_JP_2005": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._JP_._2005_.Delete(); break; }
				case "EQ_OP_IN_JP_2008": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._JP_._2008_.Delete(); break; }
				case "EQ_OP_IN_AEJ_2005": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._AEJ_._2005_.Delete(); break; }
				case "EQ_OP_IN_AEJ_2008": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._AEJ_._2008_.Delete(); break; }
				case "EQ_OP_IN_EMEA_2010": { _MasterAgreementSelectingTail_.___._EQ_._OP_._IN_._EMEA_._2010_.Delete(); break; }
				#endregion

				#region // EQ_VS

				case "EQ_VS_SH_EU_2005": { _MasterAgreementSelectingTail_.___._EQ_._VS_._SH_._EU_._2005_.Delete(); break; }
				case "EQ_VS_SH_EU_2007": { _MasterAgreementSelectingTail_.___._EQ_._VS_._SH_._EU_._2007_.Delete(); break; }
				case "EQ_VS_SH_AM_2007": { _MasterAgreementSelectingTail_.___._EQ_._VS_._SH_._AM_._2007_.Delete(); break; }
				case "EQ_VS_SH_AM_2004": { _MasterAgreementSelectingTail_.___._EQ_._VS_._SH_._AM_._2004_.Delete(); break; }
				case "EQ_VS_SH_JP_2006": { _MasterAgreementSelectingTail_.___._EQ_._VS_._SH_._JP_._2006_.Delete(); break; }
				case "EQ_VS_SH_AEJ_2007": { _MasterAgreementSelectingTail_.___._EQ_._VS_._SH_._AEJ_._2007_.Delete(); break; }

				case "EQ_VS_IN_EU_2005": { _MasterAgreementSelectingTail_.___._EQ_._VS_._IN_._EU_._2005_.Delete(); break; }
				case "EQ_VS_IN_EU_2007": { _MasterAgreementSelectingTail_.___._EQ_._VS_._IN_._EU_._2007_.Delete(); break; }
				case "EQ_VS_IN_AM_2007": { _MasterAgreementSelectingTail_.___._EQ_._VS_._IN_._AM_._2007_.Delete(); break; }
				case "EQ_VS_IN_AM_2004": { _MasterAgreementSelectingTail_.___._EQ_._VS_._IN_._AM_._2004_.Delete(); break; }
				case "EQ_VS_IN_JP_2006": { _MasterAgreementSelectingTail_.___._EQ_._VS_._IN_._JP_._2006_.Delete(); break; }
				case "EQ_VS_IN_AEJ_2007": { _MasterAgreementSelectingTail_.___._EQ_._VS_._IN_._AEJ_._2007_.Delete(); break; }
				#endregion

				#region // EQ_DS

				case "EQ_DS_SH_EU_2006": { _MasterAgreementSelectingTail_.___._EQ_._DS_._SH_._EU_._2006_.Delete(); break; }
				case "EQ_DS_SH_JP_2008": { _MasterAgreementSelectingTail_.___._EQ_._DS_._SH_._JP_._2008_.Delete(); break; }

				case "EQ_DS_IN_EU_2006": { _MasterAgreementSelectingTail_.___._EQ_._DS_._IN_._EU_._2006_.Delete(); break; }
				case "EQ_DS_IN_JP_2008": { _MasterAgreementSelectingTail_.___._EQ_._DS_._IN_._JP_._2008_.Delete(); break; }
				#endregion

				#region // EQ_SW

				case "EQ_SW_SH_EU_2007": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._EU_._2007_.Delete(); break; }
				case "EQ_SW_SH_EU_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._EU_._2009_.Delete(); break; }
				case "EQ_SW_SH_EU_2010": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._EU_._2010_.Delete(); break; }
				case "EQ_SW_SH_AM_2004": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._AM_._2004_.Delete(); break; }
				case "EQ_SW_SH_AM_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._AM_._2009_.Delete(); break; }
				case "EQ_SW_SH_JP_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._JP_._2009_.Delete(); break; }
				case "EQ_SW_SH_AEJ_2005": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._AEJ_._2005_.Delete(); break; }
				case "EQ_SW_SH_AEJ_2008": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._AEJ_._2008_.Delete(); break; }
				case "EQ_SW_SH_AEJ_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._SH_._AEJ_._2009_.Delete(); break; }

				case "EQ_SW_IN_EU_2007": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._EU_._2007_.Delete(); break; }
				case "EQ_SW_IN_EU_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._EU_._2009_.Delete(); break; }
				case "EQ_SW_IN_AM_2004": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._AM_._2004_.Delete(); break; }
				case "EQ_SW_IN_AM_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._AM_._2009_.Delete(); break; }
				case "EQ_SW_IN_JP_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._JP_._2009_.Delete(); break; }
				case "EQ_SW_IN_AEJ_2005": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._AEJ_._2005_.Delete(); break; }
				case "EQ_SW_IN_AEJ_2009": { _MasterAgreementSelectingTail_.___._EQ_._SW_._IN_._AEJ_._2009_.Delete(); break; }
				#endregion

				#region // EQ_VO

				case "EQ_VO_SH_EU_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._SH_._EU_._NONE_.Delete(); break; }
				case "EQ_VO_SH_AM_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._SH_._AM_._NONE_.Delete(); break; }
				case "EQ_VO_SH_JP_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._SH_._JP_._NONE_.Delete(); break; }
				case "EQ_VO_SH_AEJ_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._SH_._AEJ_._NONE_.Delete(); break; }
				case "EQ_VO_SH_EMEA_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._SH_._EMEA_._NONE_.Delete(); break; }

				case "EQ_VO_IN_EU_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._IN_._EU_._NONE_.Delete(); break; }
				case "EQ_VO_IN_AM_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._IN_._AM_._NONE_.Delete(); break; }
				case "EQ_VO_IN_JP_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._IN_._JP_._NONE_.Delete(); break; }
				case "EQ_VO_IN_AEJ_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._IN_._AEJ_._NONE_.Delete(); break; }
				case "EQ_VO_IN_EMEA_NONE": { _MasterAgreementSelectingTail_.___._EQ_._VO_._IN_._EMEA_._NONE_.Delete(); break; }

				#endregion

				// A non-empty code with no case, such as a code that exists in the item list but
				// was never added here, raises NotSupportedException and removes nothing.
				default:
					throw new System.NotSupportedException(
						"Unexpected derivativeTypeCode (" + managedModePropertySelectedExtensionCode + ").");
			}
		}

		/// <summary>
		/// Builds the subtree for the code currently in Value by passing the owning tail to that
		/// code's static Build method. Pairs with ResetTypedVariables, which removes the subtree of
		/// the old code.
		/// </summary>
		public override void SetTypedVariables()
		{
			// The value is read once, so all cases work with the same snapshot.
			string value = this.Value;

			// Unlike the reset method there is no empty guard here: a null Value matches no case
			// and reaches the default branch, so it throws as well.
			switch (value)
			{
				#region // EQ_OP

				// Each Build call receives the owning tail. The code string maps to the builder
				// name with double leading and single trailing underscores, e.g.
				// "EQ_OP_SH_EU_2004" goes to __EQ_OP_SH_EU_2004_.
				case "EQ_OP_SH_EU_2004": { __EQ_OP_SH_EU_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_EU_2007": { __EQ_OP_SH_EU_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_AM_2004": { __EQ_OP_SH_AM_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_AM_2008": { __EQ_OP_SH_AM_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_AM_2009": { __EQ_OP_SH_AM_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_JP_2005": { __EQ_OP_SH_JP_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_JP_2008": { __EQ_OP_SH_JP_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_AEJ_2005": { __EQ_OP_SH_AEJ_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_AEJ_2008": { __EQ_OP_SH_AEJ_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_SH_EMEA_2010": { __EQ_OP_SH_EMEA_2010_.Build(_MasterAgreementSelectingTail_); break; }

				case "EQ_OP_IN_EU_2004": { __EQ_OP_IN_EU_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_EU_2007": { __EQ_OP_IN_EU_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_AM_2004": { __EQ_OP_IN_AM_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_AM_2008": { __EQ_OP_IN_AM_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_AM_2009": { __EQ_OP_IN_AM_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_JP_2005": { __EQ_OP_IN_JP_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_JP_2008": { __EQ_OP_IN_JP_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_AEJ_2005": { __EQ_OP_IN_AEJ_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_AEJ_2008": { __EQ_OP_IN_AEJ_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_OP_IN_EMEA_2010": { __EQ_OP_IN_EMEA_2010_.Build(_MasterAgreementSelectingTail_); break; }
				#endregion

				#region // EQ_VS

				case "EQ_VS_SH_EU_2005": { __EQ_VS_SH_EU_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_SH_EU_2007": { __EQ_VS_SH_EU_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_SH_AM_2007": { __EQ_VS_SH_AM_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_SH_AM_2004": { __EQ_VS_SH_AM_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_SH_JP_2006": { __EQ_VS_SH_JP_2006_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_SH_AEJ_2007": { __EQ_VS_SH_AEJ_2007_.Build(_MasterAgreementSelectingTail_); break; }

				case "EQ_VS_IN_EU_2005": { __EQ_VS_IN_EU_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_IN_EU_2007": { __EQ_VS_IN_EU_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_IN_AM_2007": { __EQ_VS_IN_AM_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_IN_AM_2004": { __EQ_VS_IN_AM_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_IN_JP_2006": { __EQ_VS_IN_JP_2006_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VS_IN_AEJ_2007": { __EQ_VS_IN_AEJ_2007_.Build(_MasterAgreementSelectingTail_); break; }
				#endregion

				#region // EQ_DS

				case "EQ_DS_SH_EU_2006": { __EQ_DS_SH_EU_2006_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_DS_SH_JP_2008": { __EQ_DS_SH_JP_2008_.Build(_MasterAgreementSelectingTail_); break; }

				case "EQ_DS_IN_EU_2006": { __EQ_DS_IN_EU_2006_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_DS_IN_JP_2008": { __EQ_DS_IN_JP_2008_.Build(_MasterAgreementSelectingTail_); break; }
				#endregion

				#region // EQ_SW

				case "EQ_SW_SH_EU_2007": { __EQ_SW_SH_EU_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_EU_2009": { __EQ_SW_SH_EU_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_EU_2010": { __EQ_SW_SH_EU_2010_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_AM_2004": { __EQ_SW_SH_AM_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_AM_2009": { __EQ_SW_SH_AM_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_JP_2009": { __EQ_SW_SH_JP_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_AEJ_2005": { __EQ_SW_SH_AEJ_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_AEJ_2008": { __EQ_SW_SH_AEJ_2008_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_SH_AEJ_2009": { __EQ_SW_SH_AEJ_2009_.Build(_MasterAgreementSelectingTail_); break; }

				case "EQ_SW_IN_EU_2007": { __EQ_SW_IN_EU_2007_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_IN_EU_2009": { __EQ_SW_IN_EU_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_IN_AM_2004": { __EQ_SW_IN_AM_2004_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_IN_AM_2009": { __EQ_SW_IN_AM_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_IN_JP_2009": { __EQ_SW_IN_JP_2009_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_IN_AEJ_2005": { __EQ_SW_IN_AEJ_2005_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_SW_IN_AEJ_2009": { __EQ_SW_IN_AEJ_2009_.Build(_MasterAgreementSelectingTail_); break; }
				#endregion

				#region // EQ_VO

				case "EQ_VO_SH_EU_NONE": { __EQ_VO_SH_EU_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_SH_AM_NONE": { __EQ_VO_SH_AM_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_SH_JP_NONE": { __EQ_VO_SH_JP_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_SH_AEJ_NONE": { __EQ_VO_SH_AEJ_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_SH_EMEA_NONE": { __EQ_VO_SH_EMEA_NONE_.Build(_MasterAgreementSelectingTail_); break; }

				case "EQ_VO_IN_EU_NONE": { __EQ_VO_IN_EU_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_IN_AM_NONE": { __EQ_VO_IN_AM_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_IN_JP_NONE": { __EQ_VO_IN_JP_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_IN_AEJ_NONE": { __EQ_VO_IN_AEJ_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				case "EQ_VO_IN_EMEA_NONE": { __EQ_VO_IN_EMEA_NONE_.Build(_MasterAgreementSelectingTail_); break; }
				#endregion

				// Codes without a builder throw NotSupportedException, so the case set must stay
				// identical to the one in ResetTypedVariables.
				default:
					throw new System.NotSupportedException(
						"Unexpected derivativeTypeCode (" + value + ").");
			}
		}

		/// <summary>
		/// Runs after the user picks a new code in the GUI. It first resets GUI-only helper items
		/// of the built branch, then, when possible, pre-fills fields from the imported deal whose
		/// id matches the broker intraday trade id.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			// A cleared selection has no branch to reset or fill.
			if (Value == null)
			{
				return;
			}

			// The branches are tested in a fixed order; only the first non-null one among _OP_ and
			// _VS_ is reset here.
			if (DocumentTypeInstance.__._EQ_._OP_ != null)
			{
				var __EQ_OP_ = DocumentTypeInstance.__._EQ_._OP_;

				// The item list is initialised before the value, so value initialisation works
				// against a freshly built list. The ?. chain skips these calls when the
				// exercise-type subtree is absent.
				__EQ_OP_._ExerciceType_?.EquityExpirationTimeType_GuiOnly?.InitializeItemList();
				__EQ_OP_._ExerciceType_?.EquityExpirationTimeType_GuiOnly?.InitializeValue();

				__EQ_OP_._IN_?.FuturesPriceValuation?.InitializeValue();
			}
			else if (DocumentTypeInstance.__._EQ_._VS_ != null)
			{
				// For _VS_, only the futures-price valuation of the _IN_ subtree is reinitialised,
				// and only when that subtree exists.
				DocumentTypeInstance.__._EQ_._VS_._IN_?.FuturesPriceValuation?.InitializeValue();
			}

			// Pre-fill needs a broker intraday trade id; when that id is empty the pre-fill is
			// skipped. Without any imported deals, or with no deal for this id, only the GUI resets
			// above take effect.
			var brokerSpecificIntradayTradeIdValue =
				DocumentTypeInstance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.ValueInteger;

			// A null integer value means no trade id is entered, so no deal lookup is made.
			if (brokerSpecificIntradayTradeIdValue == null)
			{
				return;
			}

			long brokerSpecificIntradayTradeId = brokerSpecificIntradayTradeIdValue.Value;

			// Lookup happens only when imported deals exist and one is keyed by this exact id;
			// otherwise the method ends silently.
			if (DocumentTypeInstance.TradeIds__UtsDeals.Count != 0)
			{
				if (DocumentTypeInstance.TradeIds__UtsDeals.ContainsKey(brokerSpecificIntradayTradeId))
				{
					var utsDeal =
						DocumentTypeInstance.TradeIds__UtsDeals[brokerSpecificIntradayTradeId];

					// Only the first leg is read; figures from other legs are ignored. A deal with
					// an empty LegList throws here.
					var utsDealTradeLeg =
						utsDeal.LegList[0];

					// Exactly one product branch is filled, chosen in the order _OP_, _VS_, _VO_,
					// _DS_, _SW_.
					if (DocumentTypeInstance.__._EQ_._OP_ != null)
					{
						#region // DerivativeTypeCode ==> OptionType

						var __EQ_OP_ =
							DocumentTypeInstance.__._EQ_._OP_;

						// The first character of the leg's code picks the exercise type: "A" sets
						// American, "E" sets European, and any other letter throws.
						string zzz = utsDealTradeLeg.DerivativeTypeCode.Substring(0, 1);
						if (zzz == "A")
						{
							__EQ_OP_.ExerciceType.Value = "American";
						}
						else if (zzz == "E")
						{
							__EQ_OP_.ExerciceType.Value = "European";
						}
						else
						{
							throw new System.Exception();
						}

						// The second character picks the option type, e.g. a leg code starting
						// "EC" yields European and Call. Any letter other than C or P throws.
						string xxx = utsDealTradeLeg.DerivativeTypeCode.Substring(1, 1);
						if (xxx == "C")
						{
							__EQ_OP_.OptionType.Value = "Call";
						}
						else if (xxx == "P")
						{
							__EQ_OP_.OptionType.Value = "Put";
						}
						else
						{
							throw new System.Exception();
						}

						// The hedge level is filled from the deal's reference price in the _IN_
						// and _SH_ percent-input subtrees when they exist; only _IN_ also receives
						// the basis.
						if (__EQ_OP_._IN_ != null)
						{
							if (__EQ_OP_._IN_._EquityOptionPercentInput_ != null)
							{
								__EQ_OP_._IN_._EquityOptionPercentInput_.HedgeLevel.Value =
									utsDeal.ReferencePrice.ToString() ?? "";

								// GetValueOrDefault turns a missing basis into 0, so the field
								// then shows "0" rather than staying empty.
								__EQ_OP_._IN_._EquityOptionPercentInput_.Basis.Value =
									utsDeal.Basis.GetValueOrDefault().ToString() ?? "";
							}
						}

						if (__EQ_OP_._SH_ != null)
						{
							if (__EQ_OP_._SH_._EquityOptionPercentInput_ != null)
							{
								__EQ_OP_._SH_._EquityOptionPercentInput_.HedgeLevel.Value =
									utsDeal.ReferencePrice.ToString() ?? "";
							}
						}
						#endregion

						#region //  Expiry/Maturity

						// The leg expiry goes into the GUI-only expiry date regardless of the
						// listed-expiry state.
						var x0 = utsDealTradeLeg.ExpiryDate;

						__EQ_OP_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate =
							x0;

						// With no listed expiry year available, listed-expiry entry is switched
						// off so the date set just above is the one in use.
						if (__EQ_OP_._ListedExpiryDateEntry_?.ExpiryYear?.Value == null)
						{
							__EQ_OP_.HasListedExpiryDateEntry.ValueBoolean =
								false;
						}

						#endregion

						// A "%" anywhere in the deal-level derivative code (not the leg code)
						// marks the strike and price as percentages of a reference level.
						bool isPercentageTrade = utsDeal.DerivativeTypeCode.Contains("%");

						// For absolute trades the leg strike is copied unchanged into StrikePrice.
						if (isPercentageTrade == false)
						{
							var x1 = utsDealTradeLeg.Strike.Value;

							__EQ_OP_.StrikePrice.ValueDecimal =
								x1;
						}

						// Percentage trades use the leg's StrikePercent; how it is applied depends
						// on the area code chosen in the master-agreement selection.
						if (isPercentageTrade != false)
						{
							var utsDealDealId__TradeStrikePercent =
								utsDealTradeLeg.StrikePercent.Value;

							var meDealId__Area =
								DocumentTypeInstance._MasterAgreementSelecting_._EQ_.AreaCode.Value;

							// For AEJ the percentage is stored as entered, and no absolute strike
							// is derived.
							if (meDealId__Area == "AEJ")
							{
								#region // (a) _EQ_._OP_ - AEJ

								__EQ_OP_._EquityOptionPercentInput_.StrikePercentage.ValueDecimal =
									utsDealDealId__TradeStrikePercent;

								#endregion
							}
							else if (meDealId__Area == "JP")
							{
								#region // (b) _EQ_._OP_ - JP

								// For JP, percent input is switched on for whichever of _SH_ or
								// _IN_ exists, with _SH_ checked first, and its hedge level (plus
								// basis for _IN_) is refilled. If neither exists, it throws.
								if (__EQ_OP_._SH_ != null)
								{
									__EQ_OP_._JP_._SH_.EquityOptionPercentInput
										.ValueBoolean = true;

									__EQ_OP_._SH_._EquityOptionPercentInput_.HedgeLevel.Value =
										utsDeal.ReferencePrice.ToString() ?? "";
								}
								else if (__EQ_OP_._IN_ != null)
								{
									__EQ_OP_._JP_._IN_.EquityOptionPercentInput
										.ValueBoolean = true;

									__EQ_OP_._IN_._EquityOptionPercentInput_.HedgeLevel.Value =
										utsDeal.ReferencePrice.ToString() ?? "";

									__EQ_OP_._IN_._EquityOptionPercentInput_.Basis.Value =
										utsDeal.Basis.GetValueOrDefault().ToString() ?? "";
								}
								else
								{
									throw new System.Exception();
								}

								// After the JP sub-branch is set up, the strike percentage itself
								// is stored, as in the AEJ case.
								__EQ_OP_._EquityOptionPercentInput_.StrikePercentage.ValueDecimal =
									utsDealDealId__TradeStrikePercent;

								#endregion
							}
							else
							{
								// Other areas turn the percentage into an absolute strike, which
								// needs a reference price; a missing or zero reference price
								// leaves StrikePrice untouched.
								var x_1 =
									utsDeal.ReferencePrice;

								if (x_1 != null)
								{
									if (x_1.Value != 0)
									{
										if (__EQ_OP_._SH_ != null)
										{
											// For _SH_ the strike is reference times percent over
											// 100, rounded to 5 decimals with midpoints away from
											// zero: reference 2500 and 95 percent give 2375.
											__EQ_OP_.StrikePrice.ValueDecimal =
												System.Math.Round(
													x_1.Value *
													utsDealDealId__TradeStrikePercent / 100, 5,
													System.MidpointRounding.AwayFromZero);
										}
										else if (__EQ_OP_._IN_ != null)
										{
											var x_2 =
												utsDeal.Basis;

											if (x_2 != null)
											{
												// For _IN_ the basis is first taken off the
												// reference: (2500 − 20) × 95 / 100 = 2356. Without
												// a basis no strike is written.
												__EQ_OP_.StrikePrice.ValueDecimal =
													System.Math.Round(
														(x_1.Value - x_2.Value) *
														utsDealDealId__TradeStrikePercent / 100, 5,
														System.MidpointRounding.AwayFromZero);
											}
										}
										else
										{
											// A non-zero reference price with neither _SH_ nor
											// _IN_ present throws.
											throw new System.Exception();
										}
									}
								}
							}
						}

						// Absolute trades copy the trade price as text into the per-option price.
						if (isPercentageTrade == false)
						{
							var x2 =
								utsDeal.TradePrice.ToString() ?? "";

							__EQ_OP_.PricePerOptionValue.Value =
								x2;
						}
						else if (__EQ_OP_._EquityOptionPercentInput_ != null)
						{
							var x2 =
								utsDeal.TradePrice.ToString() ?? "";

							__EQ_OP_._EquityOptionPercentInput_.PricePerOptionPercentage.Value =
								x2;
						}
						else if (utsDeal.TradePrice != null)
						{
							if (utsDeal.ReferencePrice != null)
							{
								if (utsDeal.ReferencePrice.Value != 0)
								{
									// A missing basis counts as 0. For example, reference 2500,
									// basis 20 and trade price 3.2 give 2480 × 3.2 / 100 = 79.36,
									// rounded to 5 decimals.
									decimal basis =
										utsDeal.ReferencePrice.Value -
										(utsDeal.Basis != null ? utsDeal.Basis.Value : 0);

									var x2 =
										System.Math.Round(
													basis * utsDeal.TradePrice.Value / 100, 5,
													System.MidpointRounding.AwayFromZero)
												.ToString() ?? "";

									__EQ_OP_.PricePerOptionValue.Value =
										x2;
								}
							}
						}

						// The FX rate and the USD notional are written only into the AEJ
						// _FxFeature_ fields that exist, for _IN_ and _SH_ alike; in other areas
						// these deal values are not used.
						if (utsDeal.Fx != null)
						{
							if (__EQ_OP_?._AEJ_?._IN_?._FxFeature_?.ReferenceFxRate != null)
							{
								__EQ_OP_._AEJ_._IN_._FxFeature_.ReferenceFxRate.ValueDecimal =
									utsDeal.Fx.Value;
							}

							if (__EQ_OP_?._AEJ_?._SH_?._FxFeature_?.ReferenceFxRate != null)
							{
								__EQ_OP_._AEJ_._SH_._FxFeature_.ReferenceFxRate.ValueDecimal =
									utsDeal.Fx.Value;
							}
						}

						if (utsDeal.UsdNotional != null)
						{
							if (__EQ_OP_?._AEJ_?._IN_?._FxFeature_?.NotionalAmount != null)
							{
								__EQ_OP_._AEJ_._IN_._FxFeature_.NotionalAmount.ValueDecimal =
									utsDeal.UsdNotional.Value;
							}

							if (__EQ_OP_?._AEJ_?._SH_?._FxFeature_?.NotionalAmount != null)
							{
								__EQ_OP_._AEJ_._SH_._FxFeature_.NotionalAmount.ValueDecimal =
									utsDeal.UsdNotional.Value;
							}
						}

						// The number of options is filled only when it is still empty, so a count
						// already entered is kept. Rounding is away from zero: 10.5 becomes 11 and
						// 10.4 becomes 10.
						if (utsDeal.TradeSize != null)
						{
							if (__EQ_OP_.NumberOfOptions.ValueInteger == null)
							{
								__EQ_OP_.NumberOfOptions.ValueInteger =
									(long)System.Math.Round(utsDeal.TradeSize.Value, System.MidpointRounding.AwayFromZero);
							}
						}
					}
					else if (DocumentTypeInstance.__._EQ_._VS_ != null)
					{
						#region // EQ_VS

						// _VS_ takes the valuation date from the leg expiry and the volatility
						// strike from the trade price as text.
						var __EQ_VS_ =
							DocumentTypeInstance.__._EQ_._VS_;

						#region //  Expiry/Maturity

						var x0 = utsDealTradeLeg.ExpiryDate;

						__EQ_VS_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate =
							x0;
						#endregion

						var x1 =
							utsDeal.TradePrice.ToString() ?? "";

						__EQ_VS_.VolatilityStrike.Value =
							x1;

						// A cap multiplier on the first leg switches the variance cap on and then
						// stores the multiplier through the variance-cap contributor.
						if (utsDeal.LegList[0].CapMultiplier != null)
						{
							__EQ_VS_._Contributor__of__EQ_VS_VarianceCapSelecting._VarianceCapSelecting_.HasVarianceCap
								.ValueBoolean = true;

							__EQ_VS_._Contributor__of__EQ_VS_VarianceCap._VarianceCap_.VolatilityStrikeCapMultiplier
								.ValueDecimal =
								utsDeal.LegList[0].CapMultiplier;
						}

						// Vega notional is copied only when both the deal value and the target
						// field exist.
						if (utsDeal.VegaNotional != null)
						{
							if (__EQ_VS_?.VegaNotionalAmount != null)
							{
								__EQ_VS_.VegaNotionalAmount.ValueDecimal = utsDeal.VegaNotional.Value;
							}
						}

						// Either a USD vega notional or an FX rate enables the AEJ FX-rate entry.
						// Each of the two values is then written only if it is present and its
						// field exists.
						if ((utsDeal.UsdVegaNotional != null) || (utsDeal.Fx != null))
						{
							if (__EQ_VS_?._AEJ_?.WithFxRateEntry != null)
							{
								__EQ_VS_._AEJ_.WithFxRateEntry.ValueBoolean =
									true;

								if (utsDeal.UsdVegaNotional != null)
								{
									if (__EQ_VS_?._AEJ_?._WithFxRateEntry_?.SettlementCurrencyVegaNotionalAmount !=
									    null)
									{
										__EQ_VS_._AEJ_._WithFxRateEntry_.SettlementCurrencyVegaNotionalAmount.
											ValueDecimal =
											utsDeal.UsdVegaNotional.Value;
									}
								}

								if (utsDeal.Fx != null)
								{
									if (__EQ_VS_?._AEJ_?._WithFxRateEntry_?.VegaFxSpotRate != null)
									{
										__EQ_VS_._AEJ_._WithFxRateEntry_.VegaFxSpotRate.ValueDecimal =
											utsDeal.Fx.Value;
									}
								}
							}
						}
						#endregion
					}
					else if (DocumentTypeInstance.__._EQ_._VO_ != null)
					{
						#region // EQ_VO

						// _VO_ mirrors the _VS_ date and strike handling; only the deal code
						// "VOLSWPC" adds a specific volatility cap, whose factor is the first
						// leg's cap multiplier.
						var __EQ_VO_ =
							DocumentTypeInstance.__._EQ_._VO_;

						#region //  Expiry/Maturity

						var x0 = utsDealTradeLeg.ExpiryDate;

						__EQ_VO_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate =
							x0;
						#endregion

						var x1 =
							utsDeal.TradePrice.ToString() ?? "";

						__EQ_VO_.VolatilityStrike.Value =
							x1;

						if (utsDeal.DerivativeTypeCode == "VOLSWPC")
						{
							// The cap flag is set through its text value "true", not through
							// ValueBoolean as in the other branches.
							__EQ_VO_.HasSpecificVolatilityCap.Value = "true";

							__EQ_VO_._SpecificVolatilityCap_._true_.VolatilityCapFactor.ValueDecimal =
								utsDeal.LegList[0].CapMultiplier;
						}

						#endregion
					}
					else if (DocumentTypeInstance.__._EQ_._DS_ != null)
					{
						#region // ExpiryDate/Maturity ...

						// _DS_ hands the leg expiry and the trade price to NumberOfYears, which
						// derives its dividend period from them.
						DocumentTypeInstance.__._EQ_._DS_.NumberOfYears.InitDividendPeriodForUtsImport(
							utsDealTradeLeg.ExpiryDate, utsDeal.TradePrice);
						#endregion
					}
					else if (DocumentTypeInstance.__._EQ_._SW_ != null)
					{
						#region // EQ_SW

						var __EQ_SW_ =
							DocumentTypeInstance.__._EQ_._SW_;

						#region //  Expiry/Maturity

						// For _SW_ the leg expiry becomes the unadjusted termination date of the
						// return leg.
						__EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate
							= utsDealTradeLeg.ExpiryDate;
						#endregion

						// Only the exact deal codes "_TRSB" and "_PRS" change settings here; any
						// other code leaves bullet and return type as they were.
						if (utsDeal.DerivativeTypeCode == "_TRSB")
						{
							__EQ_SW_.BulletEquity.Value =
								"Yes";
						}
						else if (utsDeal.DerivativeTypeCode == "_PRS")
						{
							__EQ_SW_.returnLeg_return_ReturnType.Value =
								"Price";
						}

						// The reset periodicity is compared in lower case against trimmed list
						// entries, and a field is set only when a match exists. For example
						// "Monthly" matches an entry " monthly ".
						if (string.IsNullOrEmpty(utsDeal.ResetPeriodicity) == false)
						{
							if (__EQ_SW_?._SchedulingMethod_?._ListDateEntry_?._BulletEquityNo_
								?.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity !=
							    null)
							{
								if (string.IsNullOrEmpty(
									    __EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_
										    .swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity
										    .GetItemList().FirstOrDefault(v => v.Trim() == utsDeal.ResetPeriodicity.ToLower()))
								    == false)
								{
									// The list-date entry stores the lower-cased deal text itself,
									// while the parameter-driven entry below stores the matched
									// list item untrimmed.
									__EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_
										.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Periodicity.Value =
										utsDeal.ResetPeriodicity.ToLower();
								}
							}

							if (__EQ_SW_?._SchedulingMethod_?._ParameterDriven_?._BulletEquityNo_
								?.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity !=
							    null)
							{
								// A missing match becomes an empty string, which the check below
								// treats as "leave unchanged".
								string x0 =
									__EQ_SW_._SchedulingMethod_._ParameterDriven_._BulletEquityNo_
										.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity
										.GetItemList()
										.FirstOrDefault(v => v.Trim() == utsDeal.ResetPeriodicity.ToLower())
									?? string.Empty;

								if (string.IsNullOrEmpty(x0) == false)
								{
									__EQ_SW_._SchedulingMethod_._ParameterDriven_._BulletEquityNo_
										.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity
										.Value = x0;
								}
							}
						}

						// When a fixed-rate "No" spread field exists, the trade price becomes its
						// initial value; a missing trade price leaves the field as it was.
						if (__EQ_SW_?._FixedRate_?._No_?.interestLeg_interestCalculation_spreadSchedule_InitialValue !=
						    null)
						{
							if (utsDeal.TradePrice != null)
							{
								__EQ_SW_._FixedRate_._No_.interestLeg_interestCalculation_spreadSchedule_InitialValue
										.ValueDecimal =
									utsDeal.TradePrice.Value;
							}
						}

						#endregion
					}
				}
			}
		}
	}
}
