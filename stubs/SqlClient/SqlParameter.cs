// Stand-in for System.Data.SqlClient.SqlParameter and SqlParameterCollection (SQL Server can't be had):
// the parameters a SqlCommand hands on to SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace SqlClientStandIn
{
    public sealed class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        /// <summary>SQLite's columns take any length: the size is not kept.</summary>
        public SqlParameter(string parameterName, SqlDbType dbType, int size)
            : this(parameterName, dbType)
        {
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Null unless set; SqlClient's SqlDbType isn't nullable and is inferred from Value when
        /// only a value is given.
        /// </summary>
        public SqlDbType? SqlDbType { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }

    public sealed class SqlParameterCollection : IEnumerable<SqlParameter>
    {
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter parameter)
        {
            // A null parameter is added here; SqlClient's collection throws ArgumentNullException
            // for it.
            parameters.Add(parameter);
            return parameter;
        }

        public SqlParameter this[string parameterName]
        {
            get
            {
                SqlParameter found = parameters.Find(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
                if (found == null) throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
                return found;
            }
        }

        public int Count { get { return parameters.Count; } }

        public IEnumerator<SqlParameter> GetEnumerator() { return parameters.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
