/*
 * Typed wrapper for a data-table property instance. It derives directly from
 * TypedPropertyInstance_WithValue, so it has none of the child-extension hooks. It links to the
 * property instance like the other wrappers and adds empty virtual row callbacks that derived
 * classes can override.
 */
using System.Data;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_DataTable : TypedPropertyInstance_WithValue
    {
        public IPropertyInstance_WithValue_DataTable PropertyInstance;
        public TypedPropertyInstance_DataTable(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_DataTable property_WithValue_DataTable)
            : base(typedExtensionInstance, property_WithValue_DataTable)
        {
            // Unlike in the sibling wrappers, the lookup result is cast explicitly, so a found
            // instance of another type makes the constructor throw InvalidCastException.
            this.PropertyInstance = (IPropertyInstance_WithValue_DataTable)this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_DataTable);
            this.PropertyInstance.TypedPropertyInstance = this;
        }

        public override void Delete()
        {
            this.PropertyInstance.TypedPropertyInstance = null;
            this.PropertyInstance = null;
            base.Delete();
        }

        public void DeleteAllRows()
        {
            this.PropertyInstance.DeleteAllRows();
        }

        public DataTable ValueDataTable
        {
            get
            {
                return this.PropertyInstance.DataTable;
            }
        }

        public virtual void RowInserted(DataRow insertedDataRow)
        { }

        public virtual void RowDeleted(object[] deletedCellValues)
        { }

        public virtual void RowUpdated(DataRow updatedDataRow, object[] priorCellValues)
        { }

        /// <summary>
        /// The base version returns null without looking at its arguments; overrides may return a
        /// string instead.
        /// </summary>
        public virtual string RowChanging(string focusedColumnName, int focusedRowHandle, object value)
        {
            return (null);
        }

        public virtual void RowLoadedFromXml(DataRow loadedDataRow)
        { }
    }
}
