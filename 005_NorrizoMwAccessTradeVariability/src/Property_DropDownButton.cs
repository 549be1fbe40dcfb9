/*
 * Declares a drop-down button property with no XML adapter: its constructor passes null for the
 * adapter and for the final Property_WithControl argument.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    public class Property_DropDownButton : Property_WithControl
    {

        public Property_DropDownButton(Extension extension, string code, string label, PropertyControlLayout propertyControlLayout)
            : base(extension, code, label, null, propertyControlLayout, null)
        {
        }

    }
}
