/*
 * Keeps a property's read-only flag in step with the trade state of its document type. The
 * constructor computes the flag from the current state and subscribes to TradeStateChanged. Each
 * change recomputes the flag through TradeStates and pushes it to the control only while controls
 * are displayed. Delete unsubscribes before dropping the document type.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyReadOnlyManager_TradeStateDependant
    : PropertyReadOnlyManager
    {
        private PropertyInstance_WithControl
        propertyInstance_WithControl;

        private DocumentTypeInstance
        documentTypeInstance;

        public PropertyReadOnlyManager_TradeStateDependant(
            PropertyInstance_WithControl
            propertyInstance_WithControl)
        : base()
        {
            this.propertyInstance_WithControl =
            propertyInstance_WithControl;

            documentTypeInstance =
                this.propertyInstance_WithControl
                .ExtensionInstance.DocumentTypeInstance;

            isReadOnly =
            computeIsReadOnlyFromDocumentTypeInstanceTradeState();

            documentTypeInstance.TradeStateChanged +=
            new EventDelegate(
                documentTypeInstance_TradeStateChanged);
        }

        public override void Delete()
        {
            // Removal works with a new delegate because delegates compare equal by target and
            // method. Without it, the document type's event would keep calling this handler and
            // keep the manager reachable.
            documentTypeInstance.TradeStateChanged -=
            new EventDelegate(
                documentTypeInstance_TradeStateChanged);

            documentTypeInstance = null;

            base.Delete();
        }

        private void
        documentTypeInstance_TradeStateChanged()
        {
            bool newIsReadOnly =
            computeIsReadOnlyFromDocumentTypeInstanceTradeState();

            isReadOnly = newIsReadOnly;

            // When controls are not displayed, only the stored flag changes.
            if (propertyInstance_WithControl
                .ExtensionInstance.DocumentTypeInstance
                .AreControlsDisplayed)
            {
                propertyInstance_WithControl
                .ApplyTheReadOnlyStateOfThePropertyReadOnlyManager();
            }
        }

        private bool
        computeIsReadOnlyFromDocumentTypeInstanceTradeState()
        {
            return TradeStates
            .ComputeIsReadOnlyFromTradeState(
                documentTypeInstance
                .CurrentTradeState);
        }

        // Mainly for debugging:
        public override string ToString()
        {
            return propertyInstance_WithControl
                .Property.Code;
        }
    }
}
