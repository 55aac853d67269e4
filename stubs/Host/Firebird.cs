// Stand-in for the host program's database access: the host's table and database interfaces over
// a Firebird database file, opened in embedded mode through FirebirdSql.Data.FirebirdClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace EvreMex.Plugin.Host
{
    public class FbDatabase : IFirebird, IDisposable
    {
        /// <summary>The host's own table of field attributes, left out of the project's tables.</summary>
        public const string AttributeTable = "HOST_ATTRIBUTES";

        private readonly FbConnection connection;

        private FbDatabase(string path, string connectionString)
        {
            Path = path;
            connection = new FbConnection(connectionString);
            connection.Open();
        }

        public string Path { get; private set; }

        /// <summary>
        /// Opens the database file, first creating it from the script when it is missing.
        /// </summary>
        public static FbDatabase Open(string path, string scriptPath)
        {
            path = System.IO.Path.GetFullPath(path);
            var builder = new FbConnectionStringBuilder
            {
                Database = path,
                ServerType = FbServerType.Embedded,
                ClientLibrary = "libfbclient.so.2",
                UserID = "SYSDBA",
                Charset = "UTF8",
            };
            if (!File.Exists(path))
            {
                FbConnection.CreateDatabase(builder.ToString());
                using (var connection = new FbConnection(builder.ToString()))
                {
                    connection.Open();
                    var script = new FbScript(File.ReadAllText(scriptPath));
                    script.Parse();
                    var batch = new FbBatchExecution(connection);
                    batch.AppendSqlStatements(script);
                    batch.Execute();
                }
            }
            // The plug-in's SQL expects dialect 1 (an unqualified ID in a join, AVG of an integer).
            builder.Dialect = 1;
            return new FbDatabase(path, builder.ToString());
        }

        public string[] TableNames()
        {
            var names = new List<string>();
            FbResult result = Query("SELECT TRIM(RDB$RELATION_NAME) FROM RDB$RELATIONS WHERE RDB$SYSTEM_FLAG = 0 "
                + "AND RDB$VIEW_BLR IS NULL AND RDB$RELATION_NAME <> @p0 ORDER BY 1", AttributeTable);
            foreach (object[] row in result.Values())
            {
                names.Add((string)row[0]);
            }
            return names.ToArray();
        }

        public IFirebirdTable CreateIFirebirdTable(string tablename)
        {
            return new FbTable(this, tablename);
        }

        public IFbResult ExecCommand(string sql)
        {
            return Query(sql);
        }

        public object ExecScalar(string sql)
        {
            using (var command = new FbCommand(sql, connection))
            {
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Runs a statement whose values are passed as the parameters @p0, @p1... in order.
        /// </summary>
        internal FbResult Query(string sql, params object[] values)
        {
            var command = new FbCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return new FbResult(command);
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    /// <summary>
    /// Rows as Hashtables keyed by column name, NULL as null, read as they are enumerated.
    /// </summary>
    public class FbResult : IFbResult
    {
        private readonly FbCommand command;
        private readonly FbDataReader reader;

        internal FbResult(FbCommand command)
        {
            this.command = command;
            reader = command.ExecuteReader();
        }

        public IEnumerator GetEnumerator()
        {
            foreach (object[] values in Values())
            {
                var row = new Hashtable();
                for (int i = 0; i < values.Length; i++)
                {
                    row[reader.GetName(i)] = values[i] is DBNull ? null : values[i];
                }
                yield return row;
            }
        }

        internal IEnumerable<object[]> Values()
        {
            try
            {
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    yield return values;
                }
            }
            finally
            {
                Close();
            }
        }

        public void Close()
        {
            reader.Dispose();
            command.Dispose();
        }
    }

    public class FbTable : IFirebirdTable
    {
        private readonly FbDatabase db;

        public FbTable(FbDatabase db, string name)
        {
            this.db = db;
            TableName = name;
        }

        public string TableName { get; private set; }

        public string EditPath
        {
            get { return db.Path; }
        }

        public IFirebird IFirebird
        {
            get { return db; }
        }

        public FbFieldData[] GetTableFields()
        {
            var fields = new List<FbFieldData>();
            FbResult result = db.Query("SELECT TRIM(RF.RDB$FIELD_NAME), TRIM(T.RDB$TYPE_NAME) FROM RDB$RELATION_FIELDS RF "
                + "JOIN RDB$FIELDS F ON F.RDB$FIELD_NAME = RF.RDB$FIELD_SOURCE "
                + "JOIN RDB$TYPES T ON T.RDB$FIELD_NAME = 'RDB$FIELD_TYPE' AND T.RDB$TYPE = F.RDB$FIELD_TYPE "
                + "WHERE RF.RDB$RELATION_NAME = @p0 ORDER BY RF.RDB$FIELD_POSITION", TableName);
            foreach (object[] row in result.Values())
            {
                fields.Add(new FbFieldData { fieldname = (string)row[0], type = (string)row[1] });
            }
            return fields.ToArray();
        }

        /// <summary>
        /// The column's comment, else its name.
        /// </summary>
        public string GetAliasName(string fieldname)
        {
            string alias = First("SELECT RDB$DESCRIPTION FROM RDB$RELATION_FIELDS "
                + "WHERE RDB$RELATION_NAME = @p0 AND RDB$FIELD_NAME = @p1", TableName, fieldname);
            return string.IsNullOrEmpty(alias) ? fieldname : alias;
        }

        /// <summary>
        /// For each flag asked, the field of this table that has it; flags no field has are absent.
        /// </summary>
        public Dictionary<DBAttrType, string> GetAttributedParts(DBAttrType types)
        {
            var parts = new Dictionary<DBAttrType, string>();
            foreach (DBAttrType type in Enum.GetValues(typeof(DBAttrType)))
            {
                if ((types & type) == 0)
                {
                    continue;
                }
                string field = First("SELECT FIELD_NAME FROM " + FbDatabase.AttributeTable
                    + " WHERE TABLE_NAME = @p0 AND ATTR = @p1", TableName, type.ToString());
                if (field != null)
                {
                    parts.Add(type, field);
                }
            }
            return parts;
        }

        /// <summary>
        /// The table that the field's foreign key references, else null.
        /// </summary>
        public string GetReferenceComboTableName(string fieldname)
        {
            return First("SELECT TRIM(PK.RDB$RELATION_NAME) FROM RDB$RELATION_CONSTRAINTS FK "
                + "JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = FK.RDB$INDEX_NAME "
                + "JOIN RDB$REF_CONSTRAINTS R ON R.RDB$CONSTRAINT_NAME = FK.RDB$CONSTRAINT_NAME "
                + "JOIN RDB$RELATION_CONSTRAINTS PK ON PK.RDB$CONSTRAINT_NAME = R.RDB$CONST_NAME_UQ "
                + "WHERE FK.RDB$CONSTRAINT_TYPE = 'FOREIGN KEY' AND FK.RDB$RELATION_NAME = @p0 "
                + "AND S.RDB$FIELD_NAME = @p1", TableName, fieldname);
        }

        public IFbResult EnumIndexes()
        {
            return db.Query("SELECT ID FROM " + TableName + " ORDER BY ID");
        }

        private string First(string sql, params object[] values)
        {
            foreach (object[] row in db.Query(sql, values).Values())
            {
                return row[0] as string;
            }
            return null;
        }
    }
}
