/*
 * Declares the EMEA variant of equity documents and the EMEA equity-option extension, each wiring
 * two-way links when it is constructed. __EQ_EMEA hangs under __EQ as its single EMEA child, and
 * its instance registers in the parent __EQ_ instance. __EQ_EMEA_OP inherits from both __EQ_EMEA
 * (as OP) and __EQ_OP (as EMEA) and registers itself in each, so either parent reaches it.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_EMEA : MonoInheritingModeDocumentTypeExtension
	{
  	  	public __EQ __EQ;
  	  	public __EQ_EMEA_OP _OP;
  	  	public __EQ_EMEA_VO _VO;
  	  	public __EQ_SH_EMEA _SH;
  	  	public __EQ_IN_EMEA _IN;
  	  	public __EQ_EMEA(RuleSet dataStorage)
			:base(dataStorage, "EQ_EMEA", dataStorage.__EQ, "EMEA")
		{
        	this.__EQ = dataStorage.__EQ;
        	this.__EQ._EMEA = this;
		}
	}
	public class __EQ_EMEA_ : TypedExtensionInstance
	{
  	  	public __EQ_ __EQ;
  	  	public __EQ_EMEA TypedExtension;
  	  	public __EQ_SH_EMEA_ _SH;
  	  	public __EQ_IN_EMEA_ _IN;
  	  	public __EQ_EMEA_OP_ _OP_;
  	  	public __EQ_EMEA_VO_ _VO_;
  	  	private bool isAlreadyDeleted = false;
  	  	public __EQ_EMEA_(__EQ_ __eq)
			:base(__eq, __eq.RuleSet.__EQ_EMEA)
		{
        	this.__EQ = __eq;
        	this.__EQ._EMEA_ = this;
        	this.TypedExtension = this.RuleSet.__EQ_EMEA;
		}
  	  	/// <summary>
  	  	/// Alternative entry point: it resolves the __EQ_ instance through the master-agreement
  	  	/// selection's ___ member, then runs the main constructor.
  	  	/// </summary>
  	  	public __EQ_EMEA_(_MasterAgreementSelecting_ _masterAgreementSelecting_)
			: this(_masterAgreementSelecting_.___._EQ_)
		{
		}
  	  	/// <summary>
  	  	/// The flag turns repeated Delete calls into no-ops. It is set only after base.Delete
  	  	/// returns.
  	  	/// </summary>
  	  	public override void Delete()
  	  	{
  	  		if(this.isAlreadyDeleted){return;}
        	this.TypedExtension = null;
        	this.__EQ._EMEA_ = null;
        	this.__EQ = null;
        	base.Delete();
        	this.isAlreadyDeleted = true;
  	  	}
  	}
  	public class __EQ_EMEA_OP : MultiInheritingModeDocumentTypeExtension
	{
  	  	public __EQ_EMEA __EQ_EMEA;
  	  	public __EQ_OP __EQ_OP;
  	  	public __EQ_OP_SH_EMEA _SH;
  	  	public __EQ_OP_IN_EMEA _IN;
  	  	public TabPageControlManager _tab__AdditionalInfoDetails;
  	  	public __EQ_EMEA_OP(RuleSet dataStorage)
			:base(dataStorage, "EQ_EMEA_OP", new MultiInheritedDocumentTypeExtensionIdentification[]{new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EMEA, "OP"),
                                                                                                     new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP, "EMEA")})
		{
        	this.__EQ_EMEA = dataStorage.__EQ_EMEA;
        	this.__EQ_EMEA._OP = this;
			this.__EQ_OP = dataStorage.__EQ_OP;
        	this.__EQ_OP._EMEA = this;
        	// Owns the Add'I Details tab page manager for this extension. The key, caption and
        	// index 7 are passed as they stand.
        	this._tab__AdditionalInfoDetails = new TabPageControlManager(this, "AdditionalInfoDetalis", "Add'I Details", 7);
		}
	}
}
