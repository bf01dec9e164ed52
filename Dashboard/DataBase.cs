/*
 * Wraps one SQLite connection and stores tag_t records in tables that share one schema, keeping a
 * single command and a single data reader as fields that most methods reuse. createDatabase must
 * run before anything else, since every other method uses the connection or command it sets up.
 * Tags are written with parameterized inserts and updates, and lists of them are batched inside
 * BEGIN/COMMIT. They are read back as uid lists, a count, a DataSet or tag_t objects. Table names
 * are concatenated into the SQL text rather than passed as parameters, so callers supply them
 * directly.
 */
namespace Dashboard
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Windows.Forms;

    public class DataBase
    {
        private SQLiteConnection sqlite_conn;
        /// <summary>
        /// Shared command, reused by most methods; each method overwrites its CommandText, and the
        /// write methods also clear its Parameters, before use.
        /// </summary>
        private SQLiteCommand sqlite_cmd;
        /// <summary>
        /// Shared reader field, assigned by every method that reads rows. InsertInto_Tags and
        /// ClearTable dereference it, so a reading method, such as TableExsists called from
        /// createSqlTagTable, must have run first.
        /// </summary>
        private SQLiteDataReader sqlite_datareader;

        public void createDatabase(string dataBaseName)
        {
            // The file named by dataBaseName is the data source, and Version=3 selects the SQLite
            // 3 format. The command created here becomes the shared one.
            this.sqlite_conn = new SQLiteConnection("Data Source=" + dataBaseName + ";Version=3;New=True;Compress=True;");
            this.sqlite_conn.Open();
            this.sqlite_cmd = this.sqlite_conn.CreateCommand();
        }

        public void createSqlTagTable(string table)
        {
            // The table is created only when no object with exactly this name exists yet, so
            // calling this again on an existing table does nothing.
            if (!this.TableExsists(this.sqlite_conn, table))
            {
                try
                {
                    // id is assigned by SQLite. fsls stores the 0/1/2 code built in
                    // InsertInto_Tags, and datetime holds tag.comp_datetime as text.
                    this.sqlite_cmd.CommandText = "CREATE TABLE " + table + " (id integer primary key autoincrement, reader int, uid varchar(12), icount int, qcount int, date varchar(6), time varchar(6), ms int, lrc varchar(2), fsls int, datetime varchar(30));";
                    this.sqlite_cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // A failed CREATE is logged, not rethrown, so the caller carries on without
                    // the table.
                    ExceptionLogger.logger.LogExceiption(e);
                }
            }
        }

        public bool TableExsists(SQLiteConnection connection, string tableName)
        {
            // Replaces the shared command with a fresh one, so later methods use this command.
            this.sqlite_cmd = this.sqlite_conn.CreateCommand();
            // sqlite_master lists every schema object, including indexes, so any object with this
            // name counts. The comparison is exact and case-sensitive.
            this.sqlite_cmd.CommandText = "SELECT name FROM sqlite_master";
            this.sqlite_datareader = this.sqlite_cmd.ExecuteReader();
            bool exists = false;
            while (this.sqlite_datareader.Read())
            {
                string str = this.sqlite_datareader[0].ToString();
                if (str == tableName)
                {
                    exists = true;
                }
            }
            this.sqlite_datareader.Close();
            return exists;
        }

        public void InsertInto_Tags(string tablename, tag_t tag)
        {
            int fslsCode;
            // Maps the enum to the stored integer: FS is 2, LS is 1, and None or any other value
            // is 0. GetAll_Tag_Events reverses this mapping.
            switch (tag.fsls)
            {
                case tag_t.FSLS_Options.FS:
                    fslsCode = 2;
                    break;

                case tag_t.FSLS_Options.LS:
                    fslsCode = 1;
                    break;

                case tag_t.FSLS_Options.None:
                    fslsCode = 0;
                    break;

                default:
                    fslsCode = 0;
                    break;
            }
            string str = string.Concat(new object[] { 
                "insert into ", tablename, " (reader, uid, icount, qcount, date, time, ms, lrc, fsls, datetime) values (@reader, @uid, @icount, @qcount, @date, @time, @ms, @lrc, @fsls, @datetime);"
             });
            try
            {
                // A reader still open on the shared connection is given 100 ms and then closed, so
                // the shared command can run the insert.
                if (!this.sqlite_datareader.IsClosed)
                {
                    System.Threading.Thread.Sleep(100);
                    if (!this.sqlite_datareader.IsClosed)
                    {
                        this.sqlite_datareader.Close();
                    }
                }
                this.sqlite_cmd.CommandText = str;
                // Clearing first drops any parameters left over from an earlier statement on the
                // shared command.
                this.sqlite_cmd.Parameters.Clear();
                this.sqlite_cmd.Parameters.AddWithValue("@reader", tag.reader);
                // Null strings are stored as empty strings, so these columns never receive NULL
                // from this method.
                this.sqlite_cmd.Parameters.AddWithValue("@uid", tag.uid ?? string.Empty);
                this.sqlite_cmd.Parameters.AddWithValue("@icount", tag.icount);
                this.sqlite_cmd.Parameters.AddWithValue("@qcount", tag.qcount);
                this.sqlite_cmd.Parameters.AddWithValue("@date", tag.date ?? string.Empty);
                this.sqlite_cmd.Parameters.AddWithValue("@time", tag.time ?? string.Empty);
                this.sqlite_cmd.Parameters.AddWithValue("@ms", tag.ms);
                this.sqlite_cmd.Parameters.AddWithValue("@lrc", tag.lrc ?? string.Empty);
                this.sqlite_cmd.Parameters.AddWithValue("@fsls", fslsCode);
                this.sqlite_cmd.Parameters.AddWithValue("@datetime", tag.comp_datetime ?? string.Empty);
                this.sqlite_cmd.ExecuteNonQuery();
                this.sqlite_cmd.Parameters.Clear();
            }
            catch (Exception t)
            {
                // A failed insert is logged and skipped. Inside the list overload the loop goes
                // on, and the transaction still commits the rows that succeeded.
                this.sqlite_cmd.Parameters.Clear();
                ExceptionLogger.logger.LogExceiption(t);
            }
        }

        public void InsertInto_Tags(string tablename, List<tag_t> tag_list)
        {
            // All inserts share one transaction, which reduces per-row commit cost. An empty list
            // still runs BEGIN and COMMIT with nothing between them.
            this.sqlite_cmd.CommandText = "BEGIN;";
            this.sqlite_cmd.ExecuteNonQuery();
            tag_list.ForEach(delegate (tag_t u) {
                this.InsertInto_Tags(tablename, u);
            });
            this.sqlite_cmd.CommandText = "COMMIT;";
            this.sqlite_cmd.ExecuteNonQuery();
        }

        public void Update_Tag_date_time(string tablename, tag_t tag)
        {
            // Only the date and time of the row whose id equals tag.id change. An id that matches
            // no row updates nothing and raises no error.
            string str = string.Concat(new object[] { "update ", tablename, " set date = @date, time = @time where id = @id;" });
            this.sqlite_cmd.CommandText = str;
            this.sqlite_cmd.Parameters.Clear();
            this.sqlite_cmd.Parameters.AddWithValue("@date", tag.date);
            this.sqlite_cmd.Parameters.AddWithValue("@time", tag.time);
            this.sqlite_cmd.Parameters.AddWithValue("@id", tag.id);
            try
            {
                this.sqlite_cmd.ExecuteNonQuery();
            }
            finally
            {
                // Parameters are cleared even when the update throws, and the exception still
                // reaches the caller, which lets Update_Tags_date_time roll back.
                this.sqlite_cmd.Parameters.Clear();
            }
        }

        public void Update_Tags_date_time(string tablename, List<tag_t> tag_event_list)
        {
            // The updates share one transaction; if one throws, the transaction is rolled back
            // and the exception goes on to the caller.
            this.sqlite_cmd.CommandText = "BEGIN;";
            this.sqlite_cmd.ExecuteNonQuery();
            try
            {
                tag_event_list.ForEach(delegate (tag_t u) {
                    this.Update_Tag_date_time(tablename, u);
                });
            }
            catch
            {
                this.sqlite_cmd.CommandText = "ROLLBACK;";
                this.sqlite_cmd.ExecuteNonQuery();
                throw;
            }
            this.sqlite_cmd.CommandText = "COMMIT;";
            this.sqlite_cmd.ExecuteNonQuery();
        }

        public void ClearTable(string tableName)
        {
            try
            {
                if (!this.sqlite_datareader.IsClosed)
                {
                    this.sqlite_datareader.Close();
                }
                // The table is dropped and created again rather than emptied. VACUUM then rebuilds
                // the database file, giving up the space the dropped rows used.
                string str = "drop table " + tableName + ";";
                this.sqlite_cmd.CommandText = str;
                this.sqlite_cmd.ExecuteNonQuery();
                this.sqlite_cmd.CommandText = "VACUUM;";
                this.sqlite_cmd.ExecuteNonQuery();
                this.createSqlTagTable(tableName);
            }
            catch
            {
                // Whatever step failed, the method ends by trying to create the table, so the
                // caller gets no exception from here.
                this.sqlite_datareader.Close();
                // A table that was dropped before a later step failed is created again.
                this.createSqlTagTable(tableName);
            }
        }

        public bool IdInDatabase(string tableName, string uid)
        {
            // A separate command is used, so the shared command's text and parameters are left
            // untouched. The reader is still stored in the shared field.
            SQLiteCommand command = new SQLiteCommand(this.sqlite_conn);
            // limit 1 ends the search at the first matching row.
            command.CommandText = "SELECT * FROM " + tableName + " where uid = @uid limit 1";
            command.Parameters.AddWithValue("@uid", uid ?? string.Empty);
            this.sqlite_datareader = command.ExecuteReader();
            bool found = false;
            if (this.sqlite_datareader.Read())
            {
                found = true;
            }
            this.sqlite_datareader.Close();
            command.Dispose();
            return found;
        }

        public List<string> GetUniqueUIDs(string tableName)
        {
            // Returns each distinct uid once, including an empty string if empty uids were stored.
            this.sqlite_cmd.CommandText = "SELECT DISTINCT uid AS uid FROM " + tableName;
            this.sqlite_datareader = this.sqlite_cmd.ExecuteReader();
            List<string> list = new List<string>();
            while (this.sqlite_datareader.Read())
            {
                list.Add(this.sqlite_datareader["uid"].ToString());
            }
            this.sqlite_datareader.Close();
            return list;
        }

        public int GetNumberOfUniqueTags(string tableName)
        {
            this.sqlite_cmd.CommandText = "SELECT COUNT(DISTINCT uid) AS unique_tags FROM " + tableName;
            this.sqlite_datareader = this.sqlite_cmd.ExecuteReader();
            int uniqueTags = 0;
            // COUNT returns one row even for an empty table, so an empty table gives 0.
            if (this.sqlite_datareader.Read())
            {
                string str = this.sqlite_datareader["unique_tags"].ToString();
                if (string.IsNullOrEmpty(str))
                {
                    uniqueTags = 0;
                }
                else
                {
                    uniqueTags = int.Parse(str);
                }
            }
            this.sqlite_datareader.Close();
            return uniqueTags;
        }

        public DataSet LoadAllData(string tableName)
        {
            DataSet dataSet = new DataSet();
            string selectCommandText = "select * from " + tableName;
            // The adapter runs the select on the shared connection, and Fill puts the result into
            // one table of the DataSet.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectCommandText, this.sqlite_conn);
            dataSet.Reset();
            adapter.Fill(dataSet);
            return dataSet;
        }

        public List<string> Get_Distinct_UIDs(string tableName)
        {
            List<string> list = new List<string>();
            // The square brackets quote the table name for SQLite, so names containing spaces work
            // here, unlike in GetUniqueUIDs.
            this.sqlite_cmd.CommandText = "select DISTINCT uid from [" + tableName + "];";
            this.sqlite_datareader = this.sqlite_cmd.ExecuteReader();
            while (this.sqlite_datareader.Read())
            {
                string item = this.sqlite_datareader["uid"].ToString();
                list.Add(item);
            }
            this.sqlite_datareader.Close();
            return list;
        }

        public List<tag_t> GetAll_Tag_Events(string tableName)
        {
            List<tag_t> list = new List<tag_t>();
            this.sqlite_cmd.CommandText = "select * from [" + tableName + "];";
            this.sqlite_datareader = this.sqlite_cmd.ExecuteReader();
            while (this.sqlite_datareader.Read())
            {
                tag_t item = new tag_t();
                // Each numeric column goes through its string form into Int16, so a NULL, which
                // reads as an empty string, throws FormatException, and any value outside -32768
                // to 32767 throws OverflowException.
                item.reader = Convert.ToInt16(this.sqlite_datareader["reader"].ToString());
                item.uid = this.sqlite_datareader["uid"].ToString();
                item.icount = Convert.ToInt16(this.sqlite_datareader["icount"].ToString());
                item.qcount = Convert.ToInt16(this.sqlite_datareader["qcount"].ToString());
                item.date = this.sqlite_datareader["date"].ToString();
                item.time = this.sqlite_datareader["time"].ToString();
                item.ms = Convert.ToInt16(this.sqlite_datareader["ms"].ToString());
                item.lrc = this.sqlite_datareader["lrc"].ToString();
                int fslsCode = Convert.ToInt16(this.sqlite_datareader["fsls"].ToString());
                // Reverses the stored code. For example, 2 becomes FS, and an unknown code such as
                // 5 becomes None.
                switch (fslsCode)
                {
                    case 2:
                        item.fsls = tag_t.FSLS_Options.FS;
                        break;

                    case 1:
                        item.fsls = tag_t.FSLS_Options.LS;
                        break;

                    case 0:
                        item.fsls = tag_t.FSLS_Options.None;
                        break;

                    default:
                        item.fsls = tag_t.FSLS_Options.None;
                        break;
                }
                // If reading the datetime column throws, for example on a table without that
                // column, comp_datetime keeps whatever value a new tag_t gives it.
                try
                {
                    item.comp_datetime = this.sqlite_datareader["datetime"].ToString();
                }
                catch (Exception)
                {
                }
                // The row id is kept so the tag can later be passed to Update_Tag_date_time, which
                // matches rows by id.
                item.id = Convert.ToInt32(this.sqlite_datareader["id"].ToString());
                list.Add(item);
            }
            this.sqlite_datareader.Close();
            return list;
        }
    }
}
