namespace Norrizo.MwAccess.TradeVariability 
{ 
/// <summary>
/// <para>
/// This instance class provides access to the instance members of the type/extension <see cref="__EQ_VS____LevelTypeInitialLevel__InitialLevel"/>.
/// </para>
/// </summary>
public class __EQ_VS____LevelTypeInitialLevel__InitialLevel : TypedPropertyInstance_Decimal 
{ 
 /// <summary>
 ///<para>
 /// This instance property returns the parent instance <see cref="__EQ_VS____LevelTypeInitialLevel_"/>
 ///</para>
 ///</summary>
 public __EQ_VS____LevelTypeInitialLevel_       __EQ_VS____LevelTypeInitialLevel_;



 /// <summary>
 /// <para>
 /// Constructor.
 /// </para>
 /// </summary>
 public __EQ_VS____LevelTypeInitialLevel__InitialLevel(__EQ_VS____LevelTypeInitialLevel_ __eq_vs____levelTypeInitialLevel_) :
  base( __eq_vs____levelTypeInitialLevel_,  __eq_vs____levelTypeInitialLevel_.TypedExtension.InitialLevel)
 {
  // Backlink only; the owning package instance deletes this property.
  this.__EQ_VS____LevelTypeInitialLevel_    =  __eq_vs____levelTypeInitialLevel_;



 } 

 public override void Delete()
 {
// Unlike its siblings, this property calls the base deletion before clearing its backlink, so base
// logic still sees the parent.
base.Delete();

  this.__EQ_VS____LevelTypeInitialLevel_   = null;     




 }
} 
} 
