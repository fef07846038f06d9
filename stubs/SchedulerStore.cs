// Stand-in for the scheduler service's database: one DataSet kept in the XML file named by the
// SchedulerStorePath setting. The first use copies the shipped seed (SchedulerSeed.xml) there.
// The Windows service stand-in keeps its state the same way (ServiceStatePath, ServiceStateSeed.xml).
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PELTANIX.VUE.Scheduler.UI.Service
{
    public class SchedulerStore
    {
        public DataSet Data = new DataSet();
        private string path;

        public static SchedulerStore Load(string pathSetting = "SchedulerStorePath", string seed = "SchedulerSeed.xml")
        {
            SchedulerStore store = new SchedulerStore();
            store.path = ConfigurationManager.AppSettings[pathSetting];
            if (!File.Exists(store.path))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, seed), store.path);
            store.Data.ReadXml(store.path);
            return store;
        }

        public void Save()
        {
            Data.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// A copy of the rows of a stored table that match, with the given columns or all of
        /// them. A table the store does not hold gives an empty result.
        /// </summary>
        public DataTable Query(string table, Func<DataRow, bool> where, params string[] columns)
        {
            DataTable source = Data.Tables[table];
            if (source == null)
            {
                source = new DataTable(table);
                foreach (string column in columns)
                    source.Columns.Add(column);
            }
            DataTable result = source.Clone();
            foreach (DataRow row in source.Rows.Cast<DataRow>().Where(where))
                result.ImportRow(row);
            return columns.Length == 0 ? result : new DataView(result).ToTable(table, false, columns);
        }

        public DataRow[] Rows(string table, Func<DataRow, bool> where)
        {
            return Data.Tables[table] == null ? new DataRow[0] : Data.Tables[table].Rows.Cast<DataRow>().Where(where).ToArray();
        }

        /// <summary>
        /// The stored table, created with any of the columns it lacks.
        /// </summary>
        public DataTable Table(string table, params string[] columns)
        {
            if (Data.Tables[table] == null)
                Data.Tables.Add(table);
            foreach (string column in columns.Where(c => !Data.Tables[table].Columns.Contains(c)))
                Data.Tables[table].Columns.Add(column);
            return Data.Tables[table];
        }

        public DataRow NewRow(string table, params string[] columns)
        {
            DataRow row = Table(table, columns).NewRow();
            Data.Tables[table].Rows.Add(row);
            return row;
        }

        public long NextId(string table, string column)
        {
            return Rows(table, r => true).Select(r => Convert.ToInt64(r[column])).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Copies the item's plain properties into the row, adding the columns they need.
        /// </summary>
        public static void Write(object item, DataRow row)
        {
            foreach (PropertyInfo property in PlainProperties(item.GetType()))
            {
                if (!row.Table.Columns.Contains(property.Name))
                    row.Table.Columns.Add(property.Name);
                object value = property.GetValue(item, null);
                row[property.Name] = value == null ? (object)DBNull.Value : value.ToString();
            }
        }

        public static T Read<T>(DataRow row) where T : new()
        {
            T item = new T();
            foreach (PropertyInfo property in PlainProperties(typeof(T)))
            {
                if (row.Table.Columns.Contains(property.Name) && row[property.Name] != DBNull.Value)
                    property.SetValue(item, Convert.ChangeType(row[property.Name], property.PropertyType), null);
            }
            return item;
        }

        private static PropertyInfo[] PlainProperties(Type type)
        {
            return type.GetProperties().Where(p => p.PropertyType == typeof(string) || p.PropertyType.IsPrimitive).ToArray();
        }
    }
}
