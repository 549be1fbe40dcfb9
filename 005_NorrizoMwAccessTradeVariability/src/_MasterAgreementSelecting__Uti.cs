/*
 * Typed property instances for the UTI text field and the CFTC, MIFID and reportable-product check
 * boxes of a _MasterAgreementSelecting_ instance. Each one links its base to the matching
 * declaration in the parent's TypedExtension and keeps a back reference to the parent, which
 * Delete clears before calling the base. The three check-box classes also tear down and rebuild
 * their child instance through ResetTypedVariables and SetTypedVariables.
 */
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;



namespace Norrizo.MwAccess.TradeVariability
{
	public class _MasterAgreementSelecting__Uti : TypedPropertyInstance_String
	{
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;



		/// <summary>
		/// The parent's TypedExtension must already be set when this runs;
		/// _MasterAgreementSelecting_ assigns it before it creates Uti and the check-box instances.
		/// </summary>
		public _MasterAgreementSelecting__Uti(_MasterAgreementSelecting_ _masterAgreementSelecting_) : base(_masterAgreementSelecting_, _masterAgreementSelecting_.TypedExtension.Uti)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelecting_ = _masterAgreementSelecting_;
		}



		/// <summary>
		/// Clears the parent link first, as the other typed properties do, then lets the base
		/// finish the cleanup.
		/// </summary>
		public override void Delete()
		{
			_MasterAgreementSelecting_ = null;

			base.Delete();
		}
	}



	public class _MasterAgreementSelecting__HasCFTCSwbReportingRegimeInformation : TypedPropertyInstance_Boolean
	{
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;



		public _MasterAgreementSelecting__HasCFTCSwbReportingRegimeInformation(_MasterAgreementSelecting_ _masterAgreementSelecting_) : 
			base(_masterAgreementSelecting_, _masterAgreementSelecting_.TypedExtension.HasCFTCSwbReportingRegimeInformation)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelecting_ = _masterAgreementSelecting_;
		}



		public override void Delete()
		{
			_MasterAgreementSelecting_ = null;

			base.Delete();
		}



		/// <summary>
		/// The extension code parameter is not used. The existing _CFTC_ instance is deleted
		/// whatever code is passed, so it must exist when this is called.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			/*
			 * Reset the instance structure
			 */
			_MasterAgreementSelecting_._CFTC_.Delete();
		}



		/// <summary>
		/// The new child instance receives the parent in its constructor and is not stored by this
		/// method.
		/// </summary>
		public override void SetTypedVariables()
		{
			new __MasterAgreementSelectingCFTC_(_MasterAgreementSelecting_);
		}
	}



	public class _MasterAgreementSelecting__HasMIFIDSwbReportingRegimeInformation : TypedPropertyInstance_Boolean
	{
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;



		public _MasterAgreementSelecting__HasMIFIDSwbReportingRegimeInformation(_MasterAgreementSelecting_ _masterAgreementSelecting_) : 
			base(_masterAgreementSelecting_, _masterAgreementSelecting_.TypedExtension.HasMIFIDSwbReportingRegimeInformation)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelecting_ = _masterAgreementSelecting_;
		}



		public override void Delete()
		{
			_MasterAgreementSelecting_ = null;

			base.Delete();
		}



		/// <summary>
		/// The parameter is ignored. This deletes the current _MIFID_ instance, which must already
		/// exist.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			/*
			 * Reset the instance structure
			 */
			_MasterAgreementSelecting_._MIFID_.Delete();
		}



		/// <summary>
		/// Rebuilds the MIFID child instance from the parent instance.
		/// </summary>
		public override void SetTypedVariables()
		{
			new __MasterAgreementSelectingMIFID_(_MasterAgreementSelecting_);
		}
	}



	public class _MasterAgreementSelecting__HasSwbReportableProduct : TypedPropertyInstance_Boolean
	{
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;



		public _MasterAgreementSelecting__HasSwbReportableProduct(_MasterAgreementSelecting_ _masterAgreementSelecting_) :
			base(_masterAgreementSelecting_, _masterAgreementSelecting_.TypedExtension.HasSwbReportableProduct)
		{
			/*
			 * Define my back reference to the higher up instance object
			 */
			_MasterAgreementSelecting_ = _masterAgreementSelecting_;
		}



		public override void Delete()
		{
			_MasterAgreementSelecting_ = null;

			base.Delete();
		}



		/// <summary>
		/// The parameter is ignored. This deletes the current _ReportableProduct_ instance, which
		/// must already exist.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			/*
			 * Reset the instance structure
			 */
			_MasterAgreementSelecting_._ReportableProduct_.Delete();
		}



		/// <summary>
		/// Rebuilds the reportable-product child instance from the parent instance.
		/// </summary>
		public override void SetTypedVariables()
		{
			new __MasterAgreementSelectingReportableProduct_(_MasterAgreementSelecting_);
		}
	}
}
