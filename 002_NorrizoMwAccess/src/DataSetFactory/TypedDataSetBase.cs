namespace Norrizo.MwAccess.DataSetFactory
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Common part of the typed DataSets of this namespace: a DataSet named after its class whose
    /// tables and relations are built by the derived class.
    /// </summary>
    public abstract class TypedDataSetBase : DataSet
    {
        protected TypedDataSetBase()
        {
            this.DataSetName = this.GetType().Name;
            this.BeginInit();
            this.InitTables();
            this.EndInit();
        }

        protected abstract void InitTables();

        protected T Table<T>() where T : DataTable, new()
        {
            T table = new T();
            this.Tables.Add(table);
            return table;
        }

        protected T Get<T>(string tableName) where T : DataTable
        {
            return (T)this.Tables[tableName];
        }

        /// <summary>
        /// Adds a relation named name whose parent columns are parentColumns of parentTable and child
        /// columns childColumns of childTable, with its foreign key constraint unless createConstraints
        /// is false.
        /// </summary>
        protected void Relation(string name, string parentTable, string parentColumns, string childTable, string childColumns, bool createConstraints = true)
        {
            DataTable parent = this.Tables[parentTable];
            DataTable child = this.Tables[childTable];
            DataColumn[] parents = parentColumns.Split(',').Select(c => parent.Columns[c.Trim()]).ToArray();
            DataColumn[] children = childColumns.Split(',').Select(c => child.Columns[c.Trim()]).ToArray();
            this.Relations.Add(new DataRelation(name, parents, children, createConstraints));
        }
    }

    /// <summary>
    /// Common part of the typed tables: a table of TRow whose columns and primary key are declared by
    /// the derived class. As a TypedTableBase it enumerates its rows as TRow, so LINQ applies to it directly.
    /// </summary>
    public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        private static readonly ConstructorInfo rowConstructor = typeof(TRow).GetConstructor(
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(DataRowBuilder) }, null);

        protected TypedTable(string tableName)
        {
            this.TableName = tableName;
            this.BeginInit();
            this.InitColumns();
            this.EndInit();
        }

        protected abstract void InitColumns();

        protected void Column<T>(string name)
        {
            this.Columns.Add(name, typeof(T));
        }

        /// <summary>Sets the primary key to the named columns.</summary>
        protected void Key(params string[] columns)
        {
            DataColumn[] keyColumns = columns.Select(c => this.Columns[c]).ToArray();
            this.Constraints.Add(new UniqueConstraint("Constraint1", keyColumns, true));
            foreach (DataColumn column in keyColumns)
            {
                column.AllowDBNull = false;
            }
        }

        /// <summary>Raises ColumnChanged for the named column of row, as a change of its value does.</summary>
        internal void RaiseColumnChanged(DataRow row, string columnName)
        {
            this.OnColumnChanged(new DataColumnChangeEventArgs(row, this.Columns[columnName], row[columnName]));
        }

        public int Count
        {
            get { return this.Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)this.Rows[index]; }
        }

        protected TRow FindRow(params object[] keys)
        {
            return (TRow)this.Rows.Find(keys);
        }

        protected TRow NewTypedRow()
        {
            return (TRow)this.NewRow();
        }

        protected void AddTypedRow(TRow row)
        {
            this.Rows.Add(row);
        }

        protected void RemoveTypedRow(TRow row)
        {
            this.Rows.Remove(row);
        }

        /// <summary>Adds a row made of values in column order.</summary>
        protected TRow AddTypedRow(params object[] values)
        {
            TRow row = (TRow)this.NewRow();
            row.ItemArray = values.Select(v => v ?? DBNull.Value).ToArray();
            this.Rows.Add(row);
            return row;
        }

        protected override DataTable CreateInstance()
        {
            return (DataTable)Activator.CreateInstance(this.GetType());
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)rowConstructor.Invoke(new object[] { builder });
        }
    }

    /// <summary>Common part of the typed rows: typed access to the columns, parents and children.</summary>
    public abstract class TypedRow : DataRow
    {
        protected TypedRow(DataRowBuilder builder) : base(builder)
        {
        }

        protected T Get<T>(string column)
        {
            object value = this[column];
            if (value is DBNull)
            {
                throw new StrongTypingException("The value for column '" + column + "' in table '" + this.Table.TableName + "' is DBNull.", null);
            }
            return (T)value;
        }

        protected void Set(string column, object value)
        {
            this[column] = value ?? DBNull.Value;
        }

        protected bool Null(string column)
        {
            return this.IsNull(this.Table.Columns[column]);
        }

        protected void SetNull(string column)
        {
            this[column] = DBNull.Value;
        }

        protected T Parent<T>(string relation) where T : DataRow
        {
            return (T)this.GetParentRow(this.Table.ParentRelations[relation]);
        }

        protected T[] Children<T>(string relation) where T : DataRow
        {
            DataRelation dataRelation = this.Table.ChildRelations[relation];
            return dataRelation == null ? new T[0] : this.GetChildRows(dataRelation).Cast<T>().ToArray();
        }
    }
}
