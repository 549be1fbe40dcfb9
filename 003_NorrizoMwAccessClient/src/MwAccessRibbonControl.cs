using DevExpress.XtraBars.Ribbon;

namespace Norrizo.MwAccess.Client {
    /// <summary>
    /// The main window's ribbon (field "toolbar" of MainForm): the application menu with the page
    /// "MainMenu" and its groups Edit, MarkitWire, Others, Misc and Debug.
    /// </summary>
    public class MwAccessRibbonControl : RibbonControl {
        public MwAccessRibbonControl() {
        }
    }
}
