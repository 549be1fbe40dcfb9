namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="_MasterAgreementSelectingEQ_DS_SH__SelectShare"/>.
/// </para>
/// </summary>
public class _MasterAgreementSelectingEQ_DS_SH__SelectShare : TypedPropertyInstance_Button 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="_MasterAgreementSelectingEQ_DS_SH_"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_SH_       _MasterAgreementSelectingEQ_DS_SH_;



 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public _MasterAgreementSelectingEQ_DS_SH__SelectShare(_MasterAgreementSelectingEQ_DS_SH_ masterAgreementSelectingEQ_DS_SH_) :
  base( masterAgreementSelectingEQ_DS_SH_,  masterAgreementSelectingEQ_DS_SH_.TypedExtension.SelectShare)
 {
  this._MasterAgreementSelectingEQ_DS_SH_    =  masterAgreementSelectingEQ_DS_SH_;

 } 

 public override void Delete()
 {
  this._MasterAgreementSelectingEQ_DS_SH_   = null;     

  base.Delete();
 }

 /// <summary>
 /// Lets the user pick the underlying share and stores its Reuters code.
 /// </summary>
 public override void Click()
 {
  // The dialog is limited to shares; the same form is used with EquityIndex for indices.
  Norrizo.MwAccess.TradeVariability.Typed.Forms.SelectEquityForm form = new Norrizo.MwAccess.TradeVariability.Typed.Forms.SelectEquityForm(Equity, Norrizo.MwAccess.TradeVariability.Typed.Forms.UnderlyingType.EquityShare, this.DocumentTypeInstance.DataStoragesDirectoryInfo);

  switch (form.ShowDialog())
  {
   case System.Windows.Forms.DialogResult.OK:
    // The code is written into the EQ ReutersCode property only when the result is OK.
    this._MasterAgreementSelectingEQ_DS_SH_._MasterAgreementSelectingEQ_DS_._MasterAgreementSelectingEQ_.ReutersCode.Value = form.ReutersCode;
    form.Dispose();
    break;

   case System.Windows.Forms.DialogResult.Cancel:
    form.Dispose();
    break;

   // Any result other than OK or Cancel throws, and the form is not disposed on that path.
   default:
    throw new Exception();
  }
 }
} 
} 
