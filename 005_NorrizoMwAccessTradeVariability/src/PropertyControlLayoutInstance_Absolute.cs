/*
 * Gives a property control a layout taken wholly from a PropertyControlLayout_Absolute definition.
 * The constructor stores the definition and then calls initializeLayoutProperties, which copies
 * the tab index and the label and box sizes and positions from it, then applies them through
 * RefreshLayoutProperties.
 */
namespace Norrizo.MwAccess.TradeVariability {
  #region PropertyControlLayoutInstance_Absolute
  public class PropertyControlLayoutInstance_Absolute:PropertyControlLayoutInstance_ExpliciteAboutTabPageControlManager{
    public PropertyControlLayout_Absolute PropertyControlLayout;
    public PropertyControlLayoutInstance_Absolute(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_Absolute propertyControlLayout):base(propertyInstance,propertyControlLayout){
      // This must be assigned before initializeLayoutProperties runs, because that method reads
      // every layout value from this field.
      PropertyControlLayout=propertyControlLayout;
      initializeLayoutProperties();
    }
    public override void Delete(){
      // The field is cleared before delete() so the definition is no longer referenced.
      PropertyControlLayout=null;
      delete();
    }
    protected override void initializeLayoutProperties(){
			base.initializeLayoutProperties();
      TabIndex=PropertyControlLayout.TabIndex;
      Label_Width=PropertyControlLayout.Label_Width;
      Label_Height=PropertyControlLayout.Label_Height;
      Label_X=PropertyControlLayout.Label_X;
      Label_Y=PropertyControlLayout.Label_Y;
      Box_Width=PropertyControlLayout.Box_Width;
      Box_Height=PropertyControlLayout.Box_Height;
      Box_X=PropertyControlLayout.Box_X;
      Box_Y=PropertyControlLayout.Box_Y;
      RefreshLayoutProperties();
    }
    public override void RefreshLayoutProperties(){
			base.RefreshLayoutProperties();
    }
  }
  #endregion
}
