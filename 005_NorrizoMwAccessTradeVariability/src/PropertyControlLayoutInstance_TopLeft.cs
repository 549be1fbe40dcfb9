/*
 * Gives a property control a fixed layout that ignores any values in its
 * PropertyControlLayout_TopLeft definition. The label starts at X 10 and is 155 wide, ending at
 * 165, so the box at X 170 begins 5 units after it.
 */
namespace Norrizo.MwAccess.TradeVariability {
  #region PropertyControlLayoutInstance_TopLeft
  public class PropertyControlLayoutInstance_TopLeft:PropertyControlLayoutInstance_ExpliciteAboutTabPageControlManager{
    public PropertyControlLayout_TopLeft PropertyControlLayout;
    public PropertyControlLayoutInstance_TopLeft(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_TopLeft propertyControlLayout):base(propertyInstance,propertyControlLayout){
      PropertyControlLayout=propertyControlLayout;
      // The hard-coded values are applied after the base initialization, so they override anything
      // it set.
      initializeLayoutProperties();
    }
    public override void Delete(){
      PropertyControlLayout=null;
      delete();
    }
    protected override void initializeLayoutProperties(){
      base.initializeLayoutProperties();
      TabIndex=0;
      Label_Width=155;
      Label_Height=13;
      Label_X=10;
      Label_Y=21;
      Box_Width=150;
      Box_Height=20;
      Box_X=170;
      Box_Y=20;
      RefreshLayoutProperties();
    }
    public override void RefreshLayoutProperties(){
			base.RefreshLayoutProperties();
    }
  }
  #endregion
}
