// StreamContext: the connection to the SQLite database (Mono.Data.Sqlite) and the entity mapper.
// A writeable context keeps one connection with an open transaction; otherwise each call opens
// and closes its own connection. All values reach SQL as parameters; table and column names only
// after they were found in the database's own catalog (pragma_table_info).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
    public class StreamContext : IDisposable
    {
        /// <summary>
        /// ToDb writes dates in this format and FromDb tries it first, so stored dates round-trip
        /// exactly and sort correctly as text.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private readonly string strConnection;
        private SqliteConnection objConnection;
        private SqliteTransaction objTransaction;
        /// <summary>
        /// The cache maps a table name, compared case-insensitively, to its (column, pk position)
        /// pairs. Nothing clears it, so a schema change made after a table's first lookup is not
        /// seen by this context.
        /// </summary>
        private readonly Dictionary<string, List<KeyValuePair<string, int>>> objTableInfo =
            new Dictionary<string, List<KeyValuePair<string, int>>>(StringComparer.OrdinalIgnoreCase);

        #region connection and transaction
        /// <summary>dbName names a configured connection string, else is one. Opens nothing.</summary>
        public StreamContext(string dbName)
        {
            string strCs = dbName ?? "";
            // Reading configuration can throw when none is present; in that case dbName is kept as
            // the connection string.
            try
            {
                ConnectionStringSettings objSettings = ConfigurationManager.ConnectionStrings[strCs];
                if (objSettings != null) strCs = objSettings.ConnectionString;
            }
            catch (Exception)
            {
                // no usable configuration: dbName is the connection string
            }
            string strDir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
            if (string.IsNullOrEmpty(strDir)) strDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
            strDir = strDir.TrimEnd('/', '\\') + "/";
            // For example, "Data Source=|DataDirectory|/app.db" with no DataDirectory set becomes
            // BaseDirectory + "App_Data/app.db". The optional slash is consumed so the path does
            // not get a double separator. A match evaluator is used so that '$' in the path is not
            // read as a substitution.
            strConnection = Regex.Replace(strCs, @"\|DataDirectory\|[\\/]?", m => strDir, RegexOptions.IgnoreCase);
        }

        /// <summary>true: open the connection and begin a transaction; false: Close().</summary>
        public bool Writeable
        {
            get { return _Writeable; }
            set
            {
                if (!value)
                {
                    // Turning writing off discards uncommitted work and drops the shared
                    // connection.
                    Close();
                    return;
                }
                if (objConnection == null) objConnection = Open();
                // Setting true again after Commit starts a fresh transaction on the same
                // connection.
                if (objTransaction == null) objTransaction = objConnection.BeginTransaction();
                _Writeable = true;
            }
        }
        private bool _Writeable = false;

        /// <summary>Named parameters ('@name') that QueryRows binds when its CommandText uses them.</summary>
        public Dictionary<string, object> Parameters
        {
            get { return _Parameters; }
        }
        private readonly Dictionary<string, object> _Parameters = new Dictionary<string, object>();

        /// <summary>The connection stays open for reading.</summary>
        public void Commit()
        {
            // After Commit the shared connection stays open. Later calls run in autocommit until
            // Writeable is set true again.
            if (objTransaction == null) return;
            objTransaction.Commit();
            objTransaction.Dispose();
            objTransaction = null;
        }

        public void RollBack()
        {
            if (objTransaction == null) return;
            try
            {
                objTransaction.Rollback();
            }
            finally
            {
                objTransaction.Dispose();
                objTransaction = null;
            }
        }

        /// <summary>Rolls back what was not committed and closes; safe to repeat.</summary>
        public void Close()
        {
            try
            {
                RollBack();
            }
            catch (Exception e)
            {
                // A failing rollback is only logged, so the connection below is still disposed and
                // Close never throws for it.
                ZZTrace.Error("StreamContext", e);
            }
            if (objConnection != null) objConnection.Dispose();
            objConnection = null;
            _Writeable = false;
        }

        public void Dispose()
        {
            Close();
        }

        private SqliteConnection Open()
        {
            SqliteConnection objCn = new SqliteConnection(strConnection);
            try
            {
                objCn.Open();
                using (SqliteCommand objCmd = objCn.CreateCommand())
                {
                    // a second connection to the same file waits for a lock instead of failing
                    objCmd.CommandText = "PRAGMA busy_timeout = 5000";
                    objCmd.ExecuteNonQuery();
                }
                // The caller owns the returned connection; on any failure it is disposed here
                // before the exception propagates.
                return objCn;
            }
            catch
            {
                objCn.Dispose();
                throw;
            }
        }
        #endregion

        #region plain SQL
        /// <summary>args bind to @p0, @p1, ...; one dictionary (column name -> value, DBNull -> null) per row.</summary>
        public List<Dictionary<string, object>> Select(string sql, params object[] args)
        {
            List<string> objNames = new List<string>();
            List<Dictionary<string, object>> objResult = new List<Dictionary<string, object>>();
            // top 0 reads all rows; Read fills objNames with the result's column names.
            foreach (object[] objRow in Read(sql, Numbered(args), 0, objNames))
            {
                Dictionary<string, object> objDict = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Keys ignore case; if two result columns share a name, the later one's value
                // wins.
                for (int i = 0; i < objNames.Count; i++) objDict[objNames[i]] = objRow[i];
                objResult.Add(objDict);
            }
            return objResult;
        }

        public int Execute(string sql, params object[] args)
        {
            // Returns ExecuteNonQuery's count of affected rows, which the entity methods check for
            // 0.
            return Run(sql, Numbered(args), objCmd => objCmd.ExecuteNonQuery());
        }

        /// <summary>At most top rows (0 = all); names gets the result's column names.</summary>
        internal List<object[]> Read(string sql, IEnumerable<KeyValuePair<string, object>> parameters, int top, List<string> names)
        {
            return Run(sql, parameters, objCmd =>
            {
                List<object[]> objRows = new List<object[]>();
                using (SqliteDataReader objReader = objCmd.ExecuteReader())
                {
                    // names is cleared here so it describes this query, including one that returns
                    // no rows.
                    names.Clear();
                    for (int i = 0; i < objReader.FieldCount; i++) names.Add(objReader.GetName(i));
                    // The limit is checked before Read, so the reader never advances past the last
                    // row kept.
                    while ((top <= 0 || objRows.Count < top) && objReader.Read())
                    {
                        object[] objRow = new object[objReader.FieldCount];
                        // DBNull becomes null here, so callers test only for null.
                        for (int i = 0; i < objRow.Length; i++) objRow[i] = objReader.IsDBNull(i) ? null : objReader.GetValue(i);
                        objRows.Add(objRow);
                    }
                }
                return objRows;
            });
        }

        private T Run<T>(string sql, IEnumerable<KeyValuePair<string, object>> parameters, Func<SqliteCommand, T> work)
        {
            ZZTrace.Debug("StreamContext", sql);
            // With a shared connection (Writeable) it is reused; otherwise a temporary one is
            // opened for this call alone.
            SqliteConnection objCn = objConnection ?? Open();
            try
            {
                using (SqliteCommand objCmd = objCn.CreateCommand())
                {
                    objCmd.CommandText = sql;
                    // Only commands on the shared connection join the transaction.
                    if (objCn == objConnection && objTransaction != null) objCmd.Transaction = objTransaction;
                    foreach (KeyValuePair<string, object> p in parameters)
                        objCmd.Parameters.Add(new SqliteParameter(p.Key, ToDb(p.Value)));
                    // work must finish with the command here: Read copies all rows into lists
                    // because a temporary connection is disposed once this returns.
                    return work(objCmd);
                }
            }
            finally
            {
                if (objCn != objConnection) objCn.Dispose();
            }
        }

        private static IEnumerable<KeyValuePair<string, object>> Numbered(object[] args)
        {
            // A null args array yields no parameters. Invariant culture keeps names like "@p10"
            // free of locale digits.
            for (int i = 0; args != null && i < args.Length; i++)
                yield return new KeyValuePair<string, object>("@p" + i.ToString(CultureInfo.InvariantCulture), args[i]);
        }
        #endregion

        #region catalog
        /// <summary>Empty when there is no such table.</summary>
        public List<string> Columns(string table)
        {
            return TableInfo(table).Select(c => c.Key).ToList();
        }

        public List<string> PrimaryKeys(string table)
        {
            // pk is the 1-based position within the primary key and 0 for other columns. Ordering
            // by it keeps a composite key in declared order, e.g. (B pk 2, A pk 1) gives [A, B].
            return TableInfo(table).Where(c => c.Value > 0).OrderBy(c => c.Value).Select(c => c.Key).ToList();
        }

        private List<KeyValuePair<string, int>> TableInfo(string table)
        {
            List<KeyValuePair<string, int>> objInfo;
            // A blank name returns an empty list without querying.
            if (string.IsNullOrWhiteSpace(table)) return new List<KeyValuePair<string, int>>();
            if (objTableInfo.TryGetValue(table, out objInfo)) return objInfo;
            objInfo = Select("SELECT name, pk FROM pragma_table_info(@p0)", table)
                .Select(r => new KeyValuePair<string, int>(Convert.ToString(r["name"]), Convert.ToInt32(r["pk"])))
                .ToList();
            // Empty results are not cached, so a table created later is still found.
            if (objInfo.Count > 0) objTableInfo[table] = objInfo;
            return objInfo;
        }

        /// <summary>The quoted column, after checking it is one of the table's columns.</summary>
        private string Column(string table, string column)
        {
            string strFound = Columns(table).FirstOrDefault(c => string.Equals(c, column, StringComparison.OrdinalIgnoreCase));
            if (strFound == null) throw new ArgumentException("'" + column + "' is not a column of table " + table);
            // The catalog's own spelling is returned, e.g. "name" against a column Name gives
            // "\"Name\""; an unknown name throws before any SQL runs.
            return Quote(strFound);
        }

        private static string Quote(string name)
        {
            // Embedded quotes are doubled, e.g. my"col gives "my""col".
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region entities
        public List<EntityObject> RetrieveEntitys(CriteriaRetrieve criteria)
        {
            EntityMap objMap = criteria.objMap;
            List<object> objArgs = new List<object>();
            string strSql = SelectList(objMap);
            string strWhere = criteria.objCondition == null ? ""
                : criteria.objCondition.ToSql(c => Column(objMap.TableName, c), objArgs);
            if (strWhere != "") strSql += " WHERE " + strWhere;
            if (criteria.objOrders.Count > 0)
                strSql += " ORDER BY " + string.Join(", ", criteria.objOrders.Select(
                    o => Column(objMap.TableName, o.Key) + (o.Value ? " ASC" : " DESC")));
            if (criteria.Top > 0)
            {
                // LIMIT takes the next free number: with two condition values it is @p2.
                strSql += " LIMIT @p" + objArgs.Count;
                objArgs.Add(criteria.Top);
            }
            List<EntityObject> objResult = new List<EntityObject>();
            // Row keys ignore case, so Fill finds each mapped column even when the mapping spells
            // it differently from the catalog.
            foreach (Dictionary<string, object> objRow in Select(strSql, objArgs.ToArray()))
            {
                // The entity type needs a public parameterless constructor.
                EntityObject objEntity = (EntityObject)Activator.CreateInstance(objMap.EntityType);
                Fill(objMap, objEntity, objRow);
                objResult.Add(objEntity);
            }
            return objResult;
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve criteria) where T : EntityObject
        {
            return RetrieveEntitys(criteria).Cast<T>().ToList();
        }

        public EntityObject RetrieveEntity(CriteriaRetrieve criteria)
        {
            // Every matching row is read and only the first is kept; setting Top to 1 limits the
            // read.
            return RetrieveEntitys(criteria).FirstOrDefault();
        }

        /// <summary>Fills the entity by its key properties; Verified tells whether the row exists.</summary>
        public void RetrieveEntity(EntityObject entity)
        {
            EntityMap objMap = EntityMap.For(entity.GetType());
            List<object> objArgs = new List<object>();
            // The keys come from the entity's current property values. KeyWhere throws when the
            // table has no primary key or the entity leaves a key column unmapped.
            string strSql = SelectList(objMap) + KeyWhere(objMap, KeyValues(objMap, entity), objArgs);
            List<Dictionary<string, object>> objRows = Select(strSql, objArgs.ToArray());
            if (objRows.Count > 0)
            {
                Fill(objMap, entity, objRows[0]);
            }
            else
            {
                // A missing row clears the stored keys, so a later SaveChanges inserts instead of
                // updating.
                entity.Verified = false;
                entity.objKeys = null;
            }
        }

        /// <summary>INSERT when not Verified, else UPDATE of the row by the keys read.</summary>
        public void SaveChanges(EntityObject entity)
        {
            EntityMap objMap = EntityMap.For(entity.GetType());
            // Every mapped column is checked first, so an unknown column throws before any SQL
            // runs.
            List<string> objColumns = objMap.Columns.Select(c => Column(objMap.TableName, c)).ToList();
            List<object> objArgs = objMap.Properties.Select(p => p.GetValue(entity, null)).ToList();
            // Values bind as @p0..@pN-1 in map order, matching objColumns.
            List<string> objNames = objColumns.Select((c, i) => "@p" + i).ToList();
            if (!entity.Verified)
            {
                Execute("INSERT INTO " + Quote(objMap.TableName) + " (" + string.Join(", ", objColumns)
                    + ") VALUES (" + string.Join(", ", objNames) + ")", objArgs.ToArray());
            }
            else
            {
                string strSql = "UPDATE " + Quote(objMap.TableName) + " SET "
                    + string.Join(", ", objColumns.Select((c, i) => c + " = " + objNames[i]))
                    + KeyWhere(objMap, entity.objKeys ?? KeyValues(objMap, entity), objArgs);
                // No row updated means the row addressed by the keys is gone, reported under
                // message code DataNotFd.
                if (Execute(strSql, objArgs.ToArray()) == 0) throw new LogisticException(objMap.TableName, "DataNotFd");
            }
            entity.Verified = true;
            // Keys are refreshed from the saved values, so a changed key is used by the next
            // update or delete.
            entity.objKeys = KeyValues(objMap, entity);
        }

        public void DeleteEntity(EntityObject entity)
        {
            EntityMap objMap = EntityMap.For(entity.GetType());
            List<object> objArgs = new List<object>();
            // Stored keys are used only for a verified entity; otherwise the current property
            // values address the row.
            Dictionary<string, object> objKeys = entity.Verified && entity.objKeys != null ? entity.objKeys : KeyValues(objMap, entity);
            if (Execute("DELETE FROM " + Quote(objMap.TableName) + KeyWhere(objMap, objKeys, objArgs), objArgs.ToArray()) == 0)
                throw new LogisticException(objMap.TableName, "DataNotFd");
            // After a delete, a later SaveChanges inserts the entity again.
            entity.Verified = false;
            entity.objKeys = null;
        }

        private string SelectList(EntityMap map)
        {
            return "SELECT " + string.Join(", ", map.Columns.Select(c => Column(map.TableName, c))) + " FROM " + Quote(map.TableName);
        }

        private void Fill(EntityMap map, EntityObject entity, Dictionary<string, object> row)
        {
            for (int i = 0; i < map.Properties.Count; i++)
                map.Properties[i].SetValue(entity, FromDb(row[map.Columns[i]], map.Properties[i].PropertyType), null);
            entity.Verified = true;
            // The keys just read are remembered so UPDATE and DELETE address this row.
            entity.objKeys = KeyValues(map, entity);
        }

        private Dictionary<string, object> KeyValues(EntityMap map, EntityObject entity)
        {
            Dictionary<string, object> objKeys = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (string strKey in PrimaryKeys(map.TableName))
            {
                PropertyInfo objProperty = map.Property(strKey);
                // Key columns with no mapped property are skipped; KeyWhere then rejects the
                // missing key.
                if (objProperty != null) objKeys[strKey] = objProperty.GetValue(entity, null);
            }
            return objKeys;
        }

        private string KeyWhere(EntityMap map, Dictionary<string, object> keys, List<object> args)
        {
            List<string> objPk = PrimaryKeys(map.TableName);
            // Every primary-key column must have a value, so a partial key never addresses several
            // rows.
            if (objPk.Count == 0 || objPk.Any(k => !keys.ContainsKey(k)))
                throw new InvalidOperationException("Table " + map.TableName + ": primary key missing or not mapped by " + map.EntityType.Name);
            List<string> objParts = new List<string>();
            foreach (string strKey in objPk)
            {
                objParts.Add(Column(map.TableName, strKey) + " = @p" + args.Count);
                args.Add(keys[strKey]);
            }
            return " WHERE " + string.Join(" AND ", objParts);
        }
        #endregion

        #region value conversion
        /// <summary>A value as SQLite stores it: DateTime as text ('' for MinValue), bool as 1/0, null as NULL.</summary>
        internal static object ToDb(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                // DateTime.MinValue is stored as '' and FromDb reads '' back as MinValue.
                return d == DateTime.MinValue ? "" : d.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            // Booleans are stored as 1 and 0 long integers.
            if (value is bool) return (bool)value ? 1L : 0L;
            return value;
        }

        /// <summary>A value read from SQLite (long, double, string or null) as the property's type.</summary>
        internal static object FromDb(object value, Type type)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string strText = value == null ? "" : Convert.ToString(value, ci).Trim();
            // Strings keep their untrimmed text; NULL reads as "" rather than null.
            if (type == typeof(string)) return value == null ? "" : Convert.ToString(value, ci);
            if (type == typeof(bool))
            {
                double dblValue;
                // Numeric text decides by non-zero: "0" gives false and "2.5" gives true. Other
                // text is true only for YES, Y, TRUE or ON in any case.
                if (double.TryParse(strText, NumberStyles.Float, ci, out dblValue)) return dblValue != 0;
                string s = strText.ToUpperInvariant();
                return s == "YES" || s == "Y" || s == "TRUE" || s == "ON";
            }
            if (type == typeof(DateTime))
            {
                DateTime d;
                if (value is DateTime) return value;
                if (DateTime.TryParseExact(strText, DateFormat, ci, DateTimeStyles.None, out d)) return d;
                // The stored format is tried first, then a general invariant parse; unreadable
                // text such as '' gives MinValue.
                return DateTime.TryParse(strText, ci, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
            }
            // Empty or NULL values give the type's default, e.g. 0 for int.
            if (strText == "") return type.IsValueType ? Activator.CreateInstance(type) : null;
            try
            {
                // Integer text may carry a fraction and is truncated: "12.9" gives 12.
                if (type == typeof(int) && value is string) return (int)double.Parse(strText, NumberStyles.Float, ci);
                return Convert.ChangeType(value, type, ci);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                // Values that cannot be converted fall back to the default instead of failing the
                // whole read.
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }
        #endregion
    }
}
