/*
 * Writes a property's value into one named column through the document type's DataRowManager. The
 * manager is read once at construction, UpdateDataRow forwards each value together with the column
 * name, and Delete drops both references.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyDataRowUpdaterInstance
    {
        private DataRowUpdater dataRowManager;
        public string dataRowColumnNane;

        public PropertyDataRowUpdaterInstance(
            PropertyInstance propertyInstance, 
            string dataRowColumnNane) {
            
            dataRowManager =
                propertyInstance.ExtensionInstance
                .DocumentTypeInstance.DataRowManager;

            this.dataRowColumnNane = dataRowColumnNane;
        }

        public void Delete() {
            dataRowColumnNane = null;
            dataRowManager = null;
        }

        public void UpdateDataRow(string value) {
            dataRowManager.UpdateColumnValue(
            dataRowColumnNane, value);
        }
    }
}
