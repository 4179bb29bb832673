/*
 * Wraps one SqlConnection to SQL Server and runs statements for the rest of the program. Most
 * query methods open the connection through Open, prefix the statement with SET LANGUAGE German,
 * run it and close again. Failures are mostly reported as false, null or -1, with the message left
 * in m_sLastError for getLastError. The insert helpers afterwards read the table's highest id for
 * getLastInsertedid. Backup and restore methods open the connection directly and pass names and
 * paths as parameters. Other statements are assembled as text, with values quoted through sqlText
 * or the SQL values of dbfield and keytype.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace myAccomodation
{
    public class database
    {
        private string m_sServer;
        private string m_sUser;
        private string m_sPwd;
        private string m_sDB = "";
        /// <summary>
        /// Set by failing calls and cleared only by successful inserts, so after other successful
        /// calls it may still hold an older message.
        /// </summary>
        private string m_sLastError = "";
        /// <summary>
        /// Kept apart from m_sLastError so that a failed id lookup does not turn a successful
        /// insert into a failure.
        /// </summary>
        private string m_sLastIdError = "";
        private string m_sConStr = "";
        /// <summary>
        /// One connection shared by every method, each opening and closing it around its own
        /// statement.
        /// </summary>
        private SqlConnection m_con;
        /// <summary>
        /// Highest id read after the last successful insert on this object; 0 at first, or when the
        /// table was empty.
        /// </summary>
        private int m_dLastInsertedid = 0;

        public string Server
        {
            get { return m_sServer; }
            set { m_sServer = value; }
        }
        public string User
        {
            get { return m_sUser; }
            set { m_sUser = value; }
        }
        public string Pwd
        {
            get { return m_sPwd; }
            set { m_sPwd = value; }
        }
        public string DB
        {
            get { return m_sDB; }
            set { m_sDB = value; }
        }

        /// <summary>
        /// A null or empty sDB becomes "myaccomodation". Integrated Windows login is used when user
        /// or password is null, or both are empty. Otherwise the builder creates an SQL login
        /// string; for example, user "" with password "x" takes that branch with an empty UserID.
        /// </summary>
        public database(string sServer, string sUser, string sPwd, string sDB)
        {
            if (sDB == null || sDB.Equals(""))
                sDB = "myaccomodation";

            m_sDB = sDB;
            Server = sServer;
            User = sUser;
            Pwd = sPwd;
            DB = sDB;

            if (sUser == null || sPwd == null || (sUser.Length == 0 && sPwd.Length == 0))
            {
                m_sConStr = "Trusted_Connection=Yes;data source=" + sServer + ";persist security info=False;initial catalog=" + sDB;
            }
            else
            {
                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.UserID = sUser;
                sb.Password = sPwd;
                sb.DataSource = sServer;
                sb.InitialCatalog = sDB;
                m_sConStr = sb.ToString();
            }
            m_con = new SqlConnection(m_sConStr);
        }

        /// <summary>
        /// DB comes from SqlConnection.Database, which for a closed connection is the initial
        /// catalog named in the string; Server, User and Pwd stay null here.
        /// </summary>
        public database(string sConStr)
        {
            m_sConStr = sConStr;
            m_con = new SqlConnection(m_sConStr);
            DB = m_con.Database;
        }

        private static string sqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Backs up database sDB into file sFile. INIT overwrites backup sets already in that file,
        /// and COMPRESSION is added only when bCompress is set. m_con.Open is called directly, so a
        /// connection that is already open throws InvalidOperationException, which the catch turns
        /// into false. The timeout of Int32.MaxValue seconds lets the backup run without practical
        /// limit. The finally block closes the connection on both outcomes.
        /// </summary>
        public bool doSicherung(string sDB, string sFile, bool bCompress)
        {
            bool ok = true;
            try
            {
                m_con.Open();

                string sBackupDBCommand = "";
                if (bCompress)
                {
                    sBackupDBCommand = "BACKUP DATABASE @dbName" +
                         " TO DISK = @file" +
                         " WITH INIT, COMPRESSION";
                }
                else
                {
                    sBackupDBCommand = "BACKUP DATABASE @dbName" +
                         " TO DISK = @file" +
                         " WITH INIT";
                }

                SqlCommand sc = new SqlCommand("SET LANGUAGE German;" + sBackupDBCommand, m_con);
                sc.CommandTimeout = Int32.MaxValue;
                sc.Parameters.AddWithValue("@dbName", sDB);
                sc.Parameters.AddWithValue("@file", sFile);

                sc.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                m_sLastError = e.ToString();
                ok = false;
            }
            finally
            {
                m_con.Close();
            }

            return ok;
        }

        /// <summary>
        /// Restores sDB from sFile. WITH REPLACE overwrites an existing database of that name, and
        /// because no MOVE is given, files go to the paths recorded in the backup. The timeout is
        /// 30000 seconds, and errors end up in m_sLastError with false returned.
        /// </summary>
        public bool doRestore(string sDB, string sFile)
        {
            bool ok = true;
            try
            {
                m_con.Open();

                string sRestoreCommand = "RESTORE DATABASE @dbName" +
                                        " FROM DISK = @file" +
                                        " WITH REPLACE";

                SqlCommand sc = new SqlCommand("SET LANGUAGE German;" + sRestoreCommand, m_con);
                sc.CommandTimeout = 30000;
                sc.Parameters.AddWithValue("@dbName", sDB);
                sc.Parameters.AddWithValue("@file", sFile);
                sc.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                m_sLastError = e.ToString();
                ok = false;
            }

            finally
            {
                m_con.Close();
            }

            return ok;
        }

        /// <summary>
        /// Lists the files stored in a backup without restoring anything. Rows of Type D fill the
        /// data fields and rows of Type L the log fields; with several of a kind the last one read
        /// wins, and other types are ignored. The return inside the using blocks still runs
        /// finally, so the connection is closed. Returns null after any exception.
        /// </summary>
        public DatabaseFileList GetDatabaseFileList(string localDatabasePath)
        {
            string sSQL = "RESTORE FILELISTONLY FROM DISK = @localDatabasePath";

            try
            {
                m_con.Open();

                using (SqlCommand command = new SqlCommand("SET LANGUAGE German;" + sSQL, m_con))
                {
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@localDatabasePath", localDatabasePath);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        DatabaseFileList fileList = new DatabaseFileList();

                        while (reader.Read())
                        {
                            switch (reader["Type"].ToString())
                            {
                                case "D":
                                    fileList.DataFile = reader["PhysicalName"].ToString();
                                    fileList.DataName = reader["LogicalName"].ToString();
                                    break;
                                case "L":
                                    fileList.LogFile = reader["PhysicalName"].ToString();
                                    fileList.LogName = reader["LogicalName"].ToString();
                                    break;
                            }
                        }

                        return fileList;
                    }
                }
            }
            catch (Exception e)
            {
                m_sLastError = e.ToString();
            }
            finally
            {
                m_con.Close();
            }
            return null;
        }

        /// <summary>
        /// Restores a backup into the database named by localDatabasePath, moving its logical data
        /// and log files into a DATA folder. Example: for fileListDataFile C:\X\MSSQL\DATA\a.mdf
        /// and fileListDataName shop, the parent of the parent is C:\X\MSSQL, so the target is
        /// C:\X\MSSQL\DATA\shop.mdf. These paths are computed before the try, so a path with too
        /// few parent folders throws out of the method instead of returning false.
        /// </summary>
        public bool RestoreDatabase(string localDownloadFilePath, string localDatabasePath, string fileListDataName, string fileListLogName, string fileListDataFile, string fileListLogFile)
        {
            bool ok = true;
            string fileListDataDir = System.IO.Directory.GetParent(fileListDataFile).Parent.FullName + "\\DATA\\" + fileListDataName + ".mdf";
            string fileListLogDir = System.IO.Directory.GetParent(fileListLogFile).Parent.FullName + "\\DATA\\" + fileListLogName + ".ldf";
            string sRestoreCommand = "RESTORE DATABASE @dbName FROM DISK = @path WITH RECOVERY, MOVE @fileListDataName TO @fileListDataPath, MOVE @fileListLogName TO @fileListLogPath";

            try
            {
                m_con.Open();

                using (SqlCommand cmd = new SqlCommand("SET LANGUAGE German;" + sRestoreCommand, m_con))
                {
                    cmd.CommandType = CommandType.Text;
                    // 7200 seconds gives the restore up to two hours; WITH RECOVERY brings the
                    // database online when it completes.
                    cmd.CommandTimeout = 7200;

                    cmd.Parameters.AddWithValue("@dbName", localDatabasePath);
                    cmd.Parameters.AddWithValue("@path", localDownloadFilePath);
                    cmd.Parameters.AddWithValue("@fileListDataName", fileListDataName);
                    cmd.Parameters.AddWithValue("@fileListDataPath", fileListDataDir);
                    cmd.Parameters.AddWithValue("@fileListLogName", fileListLogName);
                    cmd.Parameters.AddWithValue("@fileListLogPath", fileListLogDir);

                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                m_sLastError = e.ToString();
                ok = false;
            }
            finally
            {
                m_con.Close();
            }
            return ok;
        }

        public string getConnectionString()
        {
            return m_sConStr;
        }

        public string getLastError()
        {
            return m_sLastError;
        }

        /// <summary>
        /// An InvalidOperationException, as thrown for a connection that is already open, is
        /// swallowed and still yields true, so opening twice counts as success. A SqlException
        /// stores its message and yields false; any other exception reaches the caller.
        /// </summary>
        private bool Open()
        {
            bool isOpen = true;
            try
            {
                m_con.Open();
            }
            catch (System.InvalidOperationException e)
            {
                string sError = e.Message;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                m_sLastError = e.Message;
                isOpen = false;
            }

            return isOpen;
        }

        /// <summary>
        /// On success the connection stays open until the next Close, including the one inside any
        /// query method.
        /// </summary>
        public bool checkConnectivity()
        {
            return Open();
        }

        /// <summary>
        /// Swallows every exception, so it can be called on a connection that is already closed or
        /// broken.
        /// </summary>
        public void Close()
        {
            try
            {
                m_con.Close();
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Returns every result set as its own table, or an empty DataSet when Open fails;
        /// exceptions from Fill reach the caller.
        /// </summary>
        public DataSet dsSelectSQL(string sSQL)
        {
            DataSet ds = new DataSet();

            if( Open())
            {
                // SET LANGUAGE sets the session language, which decides how SQL Server reads date
                // literals and month names and in which language it writes its messages.
                SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;"+sSQL, m_con);
                da.Fill(ds);
                Close();
            }
            return ds;
        }
        /// <summary>
        /// Returns the column values of the first row only, or null when there is no row or no
        /// connection. The DataSet is filled first, so the connection is closed before the values
        /// are read.
        /// </summary>
        public object[] oSelectSQL(string sSQL)
        {
            object[] objFields = null;
            if( Open())
            {
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;" + sSQL, m_con);
                da.Fill(ds);
                Close();
                DataTableReader dtr = ds.CreateDataReader();
                if (dtr.Read())
                {
                    objFields = new object[dtr.VisibleFieldCount];
                    dtr.GetValues(objFields);
                }

            }
            return objFields;
        }

        /// <summary>
        /// sCntSQL runs first, and its first column of the first row is cast to int, as count(*)
        /// returns; a bigint there throws. That number sizes the outer array, so sSQL must not
        /// return more rows than it. Fewer rows leave trailing nulls: a count of 3 with 2 rows
        /// gives row0, row1, null. A count of 0 or an empty count result returns null without
        /// running sSQL.
        /// </summary>
        public object[][] ooSelectSQL(string sSQL, string sCntSQL)
        {
            object[][] objFields = null;
            int counter = 0;
            int maxsize = 0;
            if (Open())
            {
                DataSet dsCnt = new DataSet();
                SqlDataAdapter daCnt = new SqlDataAdapter("SET LANGUAGE German;" + sCntSQL, m_con);
                daCnt.Fill(dsCnt);
                DataTableReader dtrcnt = dsCnt.CreateDataReader();
                if (dtrcnt.Read())
                {
                    maxsize = (int)dtrcnt.GetValue(0);
                }

                if (maxsize > 0)
                {
                    DataSet ds = new DataSet();

                    SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;" + sSQL, m_con);
                    da.Fill(ds);
                    Close();
                    DataTableReader dtr = ds.CreateDataReader();
                    objFields = new object[maxsize][];

                    while (dtr.Read())
                    {
                        objFields[counter] = new object[dtr.VisibleFieldCount];
                        dtr.GetValues(objFields[counter]);
                        counter++;
                    }
                }
            }

            return objFields;
        }


        /// <summary>
        /// Builds text such as "Select a,b from t where (f1 = 'v1') and (f2 = 'v2')", or "Select *"
        /// when sSelectFields is null. sField and sValue are parallel arrays; the values are
        /// quote-doubled, while table and field names go in as given. Returns the first row through
        /// aSelectSQL.
        /// </summary>
        public dbfield[] aSelect(string sTable, string[] sSelectFields, string[] sField, string[] sValue)
        {
            StringBuilder sb = new StringBuilder();

            if (sSelectFields != null)
            {
                sb.Append("Select ");

                for(int i=0; i<sSelectFields.Length; ++i)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.AppendFormat("{0}", sSelectFields[i]);
                }
            }
            else
            {
                sb.Append("Select *");
            }

            sb.AppendFormat(" from {0} where ", sTable);

            for (int i = 0; i < sField.Length; ++i)
            {
                if (i > 0)
                    sb.Append(" and ");

                sb.AppendFormat("({0} = '{1}')", sField[i], sqlText(sValue[i]));
            }


            return aSelectSQL(sb.ToString());
        }

        /// <summary>
        /// Same statement shape, but the field names and values come from the keytype entries, with
        /// values taken from getKeySQLValue instead of sqlText.
        /// </summary>
        public dbfield[] aSelect(string sTable, string[] sSelectFields, keytype[] aKeys)
        {
            StringBuilder sb = new StringBuilder();

            if (sSelectFields != null)
            {
                sb.Append("Select ");

                for (int i = 0; i < sSelectFields.Length; ++i)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.AppendFormat("{0}", sSelectFields[i]);
                }
            }
            else
            {
                sb.Append("Select *");
            }

            sb.AppendFormat(" from {0} where ", sTable);

            for (int i=0; i<aKeys.Length; ++i)
            {
                if (i > 0)
                    sb.Append(" and ");

                sb.AppendFormat("({0} = '{1}')", aKeys[i].getKeyField(), aKeys[i].getKeySQLValue());
            }
            return aSelectSQL(sb.ToString());
        }

        /// <summary>
        /// Turns the first row into one dbfield per visible column, carrying value and column name.
        /// Null means no row, no connection, or an exception, which is discarded here without
        /// touching m_sLastError.
        /// </summary>
        public dbfield[] aSelectSQL(string sSQL)
        {
            dbfield[] aFields = null;
            if( Open())
            {
                DataSet ds = new DataSet();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;" + sSQL, m_con);
                    da.Fill(ds);
                    Close();
                    DataTableReader dtr = ds.CreateDataReader();
                    if (dtr.Read())
                    {
                        aFields = new dbfield[dtr.VisibleFieldCount];
                        for (int i = 0; i < dtr.VisibleFieldCount; ++i)
                        {
                            aFields[i] = new dbfield();
                            aFields[i].setValue(dtr.GetValue(i));
                            aFields[i].setFieldname(dtr.GetName(i));
                        }
                    }
                }
                catch(Exception e)
                {
                    string serror = e.ToString();
                }
            }
            return aFields;
        }

        //select next record with skip
        public dbfield[] aSelectSQL(string sSQL, int dReads)
        {
            dbfield[] aFields = null;
            if (Open())
            {
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;" + sSQL, m_con);
                da.Fill(ds);
                Close();
                DataTableReader dtr = ds.CreateDataReader();

                // Skips dReads rows before the one returned; dReads 2 returns the third row, and
                // skipping past the end returns null. Zero or a negative count skips nothing.
                if (dReads > 0)
                    for (int i = 0; i < dReads; ++i)
                        dtr.Read();

                if (dtr.Read())
                {
                    aFields = new dbfield[dtr.VisibleFieldCount];
                    for (int i = 0; i < dtr.VisibleFieldCount; ++i)
                    {
                        aFields[i] = new dbfield();
                        aFields[i].setValue(dtr.GetValue(i));
                        aFields[i].setFieldname(dtr.GetName(i));
                    }
                }
            }
            return aFields;
        }

        /// <summary>
        /// The returned reader is already positioned on the first row, so callers read the current
        /// row before calling Read again. Null means no rows, no connection or a failed query; the
        /// last two leave their message for getLastError.
        /// </summary>
        public DataTableReader dtrSelectSQL(string sSQL)
        {
            DataTableReader dtrRetval = null;
            if( Open())
            {
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;" + sSQL, m_con);

                // A failed Fill records its message and leaves ds without tables.
                try
                {
                    da.Fill(ds);
                }
                catch(SqlException e)
                {
                    m_sLastError = e.Message;
                }
                finally
                {
                    Close();
                }

                // CreateDataReader throws ArgumentException for a DataSet without tables, which is
                // how a failed query ends as null here.
                try
                {
                    dtrRetval = ds.CreateDataReader();
                    if (dtrRetval.Read() == false)
                        dtrRetval = null;
                }
                catch (ArgumentException e)
                {
                    dtrRetval = null;
                }
            }
            return dtrRetval;
        }

        /// <summary>
        /// Returns every row of the first result through an unfiltered Select: an empty array when
        /// there are no rows, and null when Open fails.
        /// </summary>
        public DataRow[] drSelectSQL(string sSQL)
        {

            if( Open())
            {
                DataTable dt = new DataTable();

                SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;"+sSQL, m_con);
                da.Fill(dt);

                Close();

                return dt.Select();
            }
            return null;
        }

        public bool insertWithParameters(string sTable, dbfield[] aValues)
        {
            bool retval = false;
            if(Open())
            {
                StringBuilder sbF = new StringBuilder();
                StringBuilder sbV = new StringBuilder();
                StringBuilder sb = new StringBuilder();

                List<SqlParameter> parameters = new List<SqlParameter>();

                int insertid = 0;
                for( int i=0; i<aValues.Length; ++i)
                {
                    // Entries that are null or have an empty name are skipped and do not advance
                    // the comma counter.
                    if (aValues[i] != null && aValues[i].getFieldname().Length > 0)
                    {
                        SqlParameter p = new SqlParameter();
                        p.SqlDbType = aValues[i].getType();
                        p.SqlValue = aValues[i].getValue() != null ? aValues[i].getValue() : Convert.DBNull;
                        p.ParameterName = String.Format("@{0}", aValues[i].getFieldname());

                        if (p.SqlValue != null)
                        {

                            if (insertid > 0)
                            {
                                sbF.Append(",");
                                sbV.Append(",");
                            }

                            sbF.AppendFormat("{0}", aValues[i].getFieldname());
                            sbV.AppendFormat("@{0}", aValues[i].getFieldname());

                            parameters.Add(p);
                        }

                        insertid++;
                    }
                }

                try
                {
                    string sSql = string.Format("insert into {0} ({1}) values ({2})", sTable, sbF.ToString(), sbV.ToString());

                    SqlCommand cmd = new SqlCommand("SET LANGUAGE German;" + sSql)
                    {
                        Connection = m_con
                    };

                    cmd.Parameters.AddRange(parameters.ToArray());

                    cmd.ExecuteNonQuery();

                    try
                    {
                        setLastid(sTable);
                        m_sLastIdError = "";
                    }
                    catch (Exception e)
                    {
                        m_sLastIdError = e.ToString();
                    }

                    m_sLastError = "";
                    retval = true;
                }
                catch (SqlException e)
                {
                    m_sLastError = e.Message;
                    retval = false;
                }
                Close();
            }
            
            return retval;
        }
        /// <summary>
        /// Writes newds back with the insert, update and delete commands that SqlCommandBuilder
        /// derives from sSQL. sSQL must therefore select from a single table with a primary key or
        /// unique column. Nothing is returned, and errors reach the caller.
        /// </summary>
        public void save( string sSQL, DataSet newds)
        {
            if( Open())
            {
                SqlDataAdapter da = new SqlDataAdapter("SET LANGUAGE German;" + sSQL, m_con);
                SqlCommandBuilder cb = new SqlCommandBuilder(da);
                da.Update(newds);
                Close();
            }
        }

        /// <summary>
        /// Reads the last id from the column named "id".
        /// </summary>
        public bool save(string sTable, dbfield[] aValues)
        {
            return save(sTable, aValues, "id");
        }

        /// <summary>
        /// Same shape as insertWithParameters, but each value goes in as text wrapped in single
        /// quotes around getSQLValue. getSQLValue must therefore give text SQL Server can convert
        /// to the column type, dates being read under the session language. A null or empty sIdFeld
        /// skips the id lookup and leaves getLastInsertedid at its previous value.
        /// </summary>
        public bool save(string sTable, dbfield[] aValues, string sIdFeld)
        {
            bool retval = false;
            if( Open())
            {
                StringBuilder sbV = new StringBuilder();
                StringBuilder sbF = new StringBuilder();
                StringBuilder sb = new StringBuilder();

                int insertid = 0;
                for( int i=0; i<aValues.Length; ++i)
                {
                    if (aValues[i] != null && aValues[i].getFieldname().Length > 0)
                    {
                        if (insertid > 0)
                        {
                            sbF.Append(",");
                            sbV.Append(",");
                        }

                        sbF.AppendFormat("{0}", aValues[i].getFieldname());
                        sbV.AppendFormat("'{0}'", aValues[i].getSQLValue());

                        insertid++;
                    }
                }

                sb.AppendFormat("insert into {0} ({1}) values ({2})", sTable, sbF.ToString(), sbV.ToString());

                SqlCommand cmd = m_con.CreateCommand();
                cmd.CommandText = "SET LANGUAGE German;" + sb.ToString();

                try
                {
                    cmd.ExecuteNonQuery();
                    try
                    {
                        if (sIdFeld != null && sIdFeld.Length > 0)
                        {
                            setLastid(sTable, sIdFeld);
                        }
                        m_sLastIdError = "";
                    }
                    catch (Exception e)
                    {
                        m_sLastIdError = e.ToString();
                    }

                    m_sLastError = "";
                    retval = true;
                }
                catch (SqlException e)
                {
                    m_sLastError = e.Message;
                    retval = false;
                }
                Close();
            }
            
            return retval;
        }
        private void setLastid(string sTablename)
        {
            setLastid(sTablename, "id");
        }
        /// <summary>
        /// Reads the highest value of the id column. This equals the row just inserted only while
        /// ids rise and no other insert lands in between. An empty table gives NULL and so 0, and
        /// GetInt32 requires an int column. Errors while reading are swallowed, while an error from
        /// ExecuteReader reaches the caller's catch. The reader is not closed here; the caller's
        /// Close ends it with the connection.
        /// </summary>
        private void setLastid(string sTablename, string sIdFeld)
        {
            string sSql = "select max(" + sIdFeld + ") as maxid from " + sTablename;
            SqlCommand cmd = m_con.CreateCommand();
            cmd.CommandText = "SET LANGUAGE German;" + sSql;
            SqlDataReader dtr = cmd.ExecuteReader();

            if ( dtr != null)
            {
                try
                {
                    if (dtr.Read())
                    {
                        if (dtr.IsDBNull(0) == false)
                            m_dLastInsertedid = dtr.GetInt32(0);
                        else
                            m_dLastInsertedid = 0;
                    }

                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// Read this right after save or insertWithParameters on the same object, since every later
        /// insert replaces it.
        /// </summary>
        public int getLastInsertedid()
        {
            return m_dLastInsertedid;
        }

        /// <summary>
        /// Builds text such as "update t set a='x', b='y' where (k1 = 'v1')", with values from
        /// getSQLValue. When no row is affected, it closes and calls save with the same fields, so
        /// a missing row is inserted instead and the insert's result is returned. The following
        /// Close is then harmless, because Close swallows errors.
        /// </summary>
        public bool update(string sTable, dbfield[] aValues, keytype[] aKeys)
        {
            bool ok = false;
            if( Open())
            {
                StringBuilder sbV = new StringBuilder();

                int insertid = 0;

                sbV.AppendFormat("update {0} set ", sTable);

                for( int i=0; i<aValues.Length; ++i)
                {
                    if (aValues[i] != null && aValues[i].getFieldname().Length > 0)
                    {
                        if (insertid > 0)
                        {
                            sbV.Append(", ");
                        }

                        sbV.AppendFormat("{0}='{1}'", aValues[i].getFieldname(), aValues[i].getSQLValue());

                        insertid++;
                    }
                }

                sbV.Append(" where ");

                for(int i=0; i<aKeys.Length; ++i)
                {
                    // A null entry ends the key list; for keys k1, null, k3 only k1 is used.
                    if (aKeys[i] == null)
                        break;

                    if (i > 0)
                        sbV.Append(" and ");

                    sbV.AppendFormat("({0} = '{1}')", aKeys[i].getKeyField(), aKeys[i].getKeySQLValue());
                }

                SqlCommand cmd = m_con.CreateCommand();
                cmd.CommandText = "SET LANGUAGE German;" + sbV.ToString();

                try
                {
                    if( cmd.ExecuteNonQuery() == 0)
                    {
                        Close();
                        ok = save(sTable, aValues);
                    }
                    else
                    {
                        ok = true;
                    }
                }
                catch(SqlException e)
                {
                    m_sLastError = e.Message;
                    ok = false;
                }
                Close();
            }
            
            return ok;
        }

        /// <summary>
        /// Removes nothing: it sets status to 1 on every row whose sField equals sValue, so the
        /// table needs a status column. It returns true even when no row matched; deleteReal below
        /// removes the rows instead.
        /// </summary>
        public bool delete(string sTable, string sField, string sValue)
        {
            bool ok = false;
            if( Open())
            {
                StringBuilder sbV = new StringBuilder();

                sbV.AppendFormat("update {0} set status = 1 where {1} = '{2}'",  sTable, sField, sqlText(sValue));

                SqlCommand cmd = m_con.CreateCommand();
                cmd.CommandText = "SET LANGUAGE German;" + sbV.ToString();

                try
                {
                    cmd.ExecuteNonQuery();
                    ok = true;
                }
                catch(SqlException e)
                {
                    m_sLastError = e.Message;
                    ok = false;
                }
                Close();
            }
            
            return ok;
        }
        public bool deleteReal(string sTable, string sField, string sValue)
        {
            bool ok = false;
            if( Open())
            {
                StringBuilder sbV = new StringBuilder();

                sbV.AppendFormat("delete from {0} where {1} = '{2}'",  sTable, sField, sqlText(sValue));

                SqlCommand cmd = m_con.CreateCommand();
                cmd.CommandText = "SET LANGUAGE German;" + sbV.ToString();

                try
                {
                    cmd.ExecuteNonQuery();
                    ok = true;
                }
                catch(SqlException e)
                {
                    m_sLastError = e.Message;
                    ok = false;
                }
                Close();
            }
            
            return ok;
        }

        /// <summary>
        /// Returns false only when executeWithAffected gives -1, meaning no connection or a
        /// SqlException; zero affected rows is still true.
        /// </summary>
        public bool execute(string sSQL)
        {
            return(executeWithAffected(sSQL) != -1);
        }
        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery, or -1 when Open fails or the
        /// statement throws a SqlException.
        /// </summary>
        public int executeWithAffected(string sSQL)
        {
            int ok = -1;
            if( Open())
            {
                SqlCommand cmd = m_con.CreateCommand();
                cmd.CommandText = "SET LANGUAGE German;" + sSQL;

                try
                {
                    ok = cmd.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    m_sLastError = e.Message;
                    ok = -1;
                }
                Close();
            }
            return ok;
        }
        /// <summary>
        /// Like execute, but with a timeout of Int32.MaxValue seconds for statements that run a
        /// long time.
        /// </summary>
        public bool executeEndless(string sSQL)
        {
            bool ok = false;
            if(Open())
            {
                SqlCommand cmd = m_con.CreateCommand();
                cmd.CommandText = "SET LANGUAGE German;" + sSQL;
                cmd.CommandTimeout = Int32.MaxValue;

                try
                {
                    cmd.ExecuteNonQuery();
                    ok = true;
                }
                catch (SqlException e)
                {
                    m_sLastError = e.Message;
                    ok = false;
                }
                Close();
            }
            return ok;
        }
    }



}
