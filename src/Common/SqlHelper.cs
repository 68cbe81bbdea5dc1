using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace EvreTix.Common
{
    /// <summary>
    /// The SQLite access the B_ classes share: the connection string "EvreTix" from web.config,
    /// values always passed as parameters @p0, @p1, ..., and models mapped to the columns of the
    /// same name.
    /// </summary>
    public static class SqlHelper
    {
        static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        static SqliteConnection Open()
        {
            var conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["EvreTix"].ConnectionString);
            conn.Open();
            return conn;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                var table = new DataTable();
                new SqliteDataAdapter(Command(conn, sql, args)).Fill(table);
                return table;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open()) return Command(conn, sql, args).ExecuteNonQuery();
        }

        public static int Scalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open()) return Convert.ToInt32(Command(conn, sql, args).ExecuteScalar());
        }

        /// <summary>SELECT fields FROM table WHERE where, plus ORDER BY order when it is not empty.</summary>
        public static DataTable Select_Where(string table, string where, string fields, string order)
        {
            return Query("SELECT " + fields + " FROM " + table + " WHERE " + where + (string.IsNullOrEmpty(order) ? "" : " ORDER BY " + order));
        }

        /// <summary>The first row of the table as a model; a new model when there is none.</summary>
        public static T ToModel<T>(DataTable table) where T : new()
        {
            var model = new T();
            if (table.Rows.Count == 0) return model;
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                if (table.Columns.Contains(p.Name) && table.Rows[0][p.Name] != DBNull.Value)
                    p.SetValue(model, Convert.ChangeType(table.Rows[0][p.Name], p.PropertyType));
            }
            return model;
        }

        public static T Get<T>(string table, string key, int id) where T : new()
        {
            return ToModel<T>(Query("SELECT * FROM " + table + " WHERE " + key + "=@p0", id));
        }

        static List<PropertyInfo> Columns(object model, string key)
        {
            return model.GetType().GetProperties().Where(p => p.Name != key).ToList();
        }

        /// <summary>Inserts every property but the key; returns the new row's id.</summary>
        public static int Insert(string table, object model, string key)
        {
            List<PropertyInfo> cols = Columns(model, key);
            return Scalar("INSERT INTO " + table + " (" + string.Join(",", cols.Select(p => p.Name)) + ") VALUES ("
                + string.Join(",", cols.Select((p, i) => "@p" + i)) + "); SELECT last_insert_rowid();",
                cols.Select(p => p.GetValue(model)).ToArray());
        }

        /// <summary>Updates every property but the key in the key's row (every row when key is null); returns the rows changed.</summary>
        public static int Update(string table, object model, string key)
        {
            List<PropertyInfo> cols = Columns(model, key);
            List<object> args = cols.Select(p => p.GetValue(model)).ToList();
            string sql = "UPDATE " + table + " SET " + string.Join(",", cols.Select((p, i) => p.Name + "=@p" + i));
            if (key != null)
            {
                sql += " WHERE " + key + "=@p" + args.Count;
                args.Add(model.GetType().GetProperty(key).GetValue(model));
            }
            return Execute(sql, args.ToArray());
        }

        public static bool Delete(string table, string key, int id)
        {
            return Execute("DELETE FROM " + table + " WHERE " + key + "=@p0", id) > 0;
        }
    }
}
