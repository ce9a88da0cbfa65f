// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the parameters of a command of the
// SQLite-backed replacement.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> _items = new List<SqlCeParameter>();

        public override int Count => _items.Count;

        public override object SyncRoot => ((ICollection)_items).SyncRoot;

        public new SqlCeParameter this[string parameterName]
        {
            get => _items[IndexOfChecked(parameterName)];
            set => _items[IndexOfChecked(parameterName)] = value;
        }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            _items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            _items.Add((SqlCeParameter)value);
            return _items.Count - 1;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear() => _items.Clear();

        public override bool Contains(object value) => _items.Contains(value as SqlCeParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => _items.GetEnumerator();

        public override int IndexOf(object value) => _items.IndexOf(value as SqlCeParameter);

        public override int IndexOf(string parameterName)
        {
            string name = Bare(parameterName);
            return _items.FindIndex(p => string.Equals(Bare(p.ParameterName), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) => _items.Insert(index, (SqlCeParameter)value);

        public override void Remove(object value) => _items.Remove(value as SqlCeParameter);

        public override void RemoveAt(int index) => _items.RemoveAt(index);

        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOfChecked(parameterName));

        protected override DbParameter GetParameter(int index) => _items[index];

        protected override DbParameter GetParameter(string parameterName) => this[parameterName];

        protected override void SetParameter(int index, DbParameter value) => _items[index] = (SqlCeParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (SqlCeParameter)value;

        private int IndexOfChecked(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            }
            return index;
        }

        private static string Bare(string name)
        {
            return (name ?? string.Empty).TrimStart('@', ':', '$');
        }
    }
}
