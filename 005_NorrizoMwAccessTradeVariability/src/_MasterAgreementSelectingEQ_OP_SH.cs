/*
 * Defines the SH branch under the EQ_OP master agreement selecting extension of a rule set. The
 * constructor links itself both ways with its EQ_OP parent, adds a "Select Share..." button laid
 * out below the EQ area code control, and subscribes to the shared master agreement selecting tail
 * under the key "EQ_OP_SH".
 */
using Norrizo.MwAccess.TradeVariability;
using System;

namespace Norrizo.MwAccess.TradeVariability {
  public class _MasterAgreementSelectingEQ_OP_SH:MonoInheritingModeMasterAgreementSelectingExtension {

    public _MasterAgreementSelectingEQ_OP _MasterAgreementSelectingEQ_OP;
    public Property_Button SelectShare;
    public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;

    public _MasterAgreementSelectingEQ_OP_SH(RuleSet dataStorage)
     : base(dataStorage
    ,"MasterAgreementSelectingEQ_OP_SH"
    ,dataStorage._MasterAgreementSelectingEQ_OP,"SH") {
      this._MasterAgreementSelectingEQ_OP=this.RuleSet._MasterAgreementSelectingEQ_OP;
      // Back-reference so the EQ_OP parent can reach this branch.
      this._MasterAgreementSelectingEQ_OP._SH=this;

      SelectShare=new Property_Button(this,"SelectShare","Select Share...",new PropertyControlLayout_RelativeToUp(this._MasterAgreementSelectingEQ_OP._MasterAgreementSelectingEQ.AreaCode));
      __subscribing__MasterAgreementSelectingTail=new SharedInfoExtensionSubscribing(this,this.RuleSet._MasterAgreementSelectingTail
      ,"EQ_OP_SH",new SharedInfoExtensionSubscribingComplement(new String[]{},new PropertyControlLayout_TopOfThe2ndColumn(this.RuleSet._MasterAgreementSelectingEQ.AreaCode)));
      }
    }
  }
