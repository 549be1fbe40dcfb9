namespace Norrizo.MwAccess.TradeVariability 
{ 
 using System; 

/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="_MasterAgreementSelectingEQ_DS_IN__SelectIndex"/>.
/// </para>
/// </summary>
public class _MasterAgreementSelectingEQ_DS_IN__SelectIndex : TypedPropertyInstance_Button 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="_MasterAgreementSelectingEQ_DS_IN_"/>
 ///</para>
 ///</summary>
 public _MasterAgreementSelectingEQ_DS_IN_       _MasterAgreementSelectingEQ_DS_IN_;



 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public _MasterAgreementSelectingEQ_DS_IN__SelectIndex(_MasterAgreementSelectingEQ_DS_IN_ masterAgreementSelectingEQ_DS_IN_) :
  base( masterAgreementSelectingEQ_DS_IN_,  masterAgreementSelectingEQ_DS_IN_.TypedExtension.SelectIndex)
 {
  this._MasterAgreementSelectingEQ_DS_IN_    =  masterAgreementSelectingEQ_DS_IN_;

 } 

 public override void Delete()
 {
  this._MasterAgreementSelectingEQ_DS_IN_   = null;     

  base.Delete();
 }

 /// <summary>
 /// Lets the user pick the underlying index and stores its Reuters code.
 /// </summary>
 public override void Click()
 {
  // The dialog is limited to indices.
  Norrizo.MwAccess.TradeVariability.Typed.Forms.SelectEquityForm form = new Norrizo.MwAccess.TradeVariability.Typed.Forms.SelectEquityForm(Equity, Norrizo.MwAccess.TradeVariability.Typed.Forms.UnderlyingType.EquityIndex, this.DocumentTypeInstance.DataStoragesDirectoryInfo);

  switch (form.ShowDialog())
  {
   case System.Windows.Forms.DialogResult.OK:
    // On OK, the selected index code overwrites the EQ ReutersCode property.
    this._MasterAgreementSelectingEQ_DS_IN_._MasterAgreementSelectingEQ_DS_._MasterAgreementSelectingEQ_.ReutersCode.Value = form.ReutersCode;
    form.Dispose();
    break;

   case System.Windows.Forms.DialogResult.Cancel:
    form.Dispose();
    break;

   // Any other dialog result throws without disposing the form.
   default:
    throw new Exception();
  }
 }
} 
} 
