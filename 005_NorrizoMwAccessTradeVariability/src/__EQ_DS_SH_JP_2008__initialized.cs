namespace Norrizo.MwAccess.TradeVariability 
{ 
/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="__EQ_DS_SH_JP_2008__initialized"/>.
/// </para>
/// </summary>
public class __EQ_DS_SH_JP_2008__initialized : TypedPropertyInstance_Boolean 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_DS_SH_JP_2008_"/>
 ///</para>
 ///</summary>
 public __EQ_DS_SH_JP_2008_       __EQ_DS_SH_JP_2008_;



 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_DS_SH_JP_2008__initialized(__EQ_DS_SH_JP_2008_ __eq_op_sh_eu_2008_) :
  base( __eq_op_sh_eu_2008_,  __eq_op_sh_eu_2008_.TypedExtension.initialized)
 {
  // Backlink only; the parent instance owns this property and deletes it.
  this.__EQ_DS_SH_JP_2008_    =  __eq_op_sh_eu_2008_;

 } 

 public override void Delete()
 {
  this.__EQ_DS_SH_JP_2008_   = null;     

  base.Delete();
 }

 /// <summary>
 /// Left empty on purpose, so no default is pushed onto the flag when it is created.
 /// </summary>
 public override void InitializeValue()
 {
 }
} 
} 
