/*
 * Runs SQL Server work through ADO.NET: it fills DataTables from queries, builds parameterized
 * INSERT and UPDATE text from column-to-value dictionaries, deletes rows by id lists, draws new
 * ids from sequences, and marks rows as being edited through an LSTAV column. Instance methods
 * share one SqlConnection: each call sets its connection string, opens it and closes it in a
 * finally block, so calls on one instance must not overlap, because opening an already open
 * connection throws. Insert and Update only build text and hand it, with the dictionary, to
 * UpdateOrInsert, which binds parameters, logs a readable copy made by SQLWithParametersForLog and
 * executes inside a transaction. Lock chains IsLocked and LockOrUnLock, and LockOrUnLock is itself
 * an Update. Failures are caught and logged, sometimes also shown in a message box, and callers
 * see false or an unfilled table instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonPruzkumnik;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;


namespace DBManager {
    public class SqlManager {
        private SqlConnection sqlConnectionGlob;

        private string user;
        private string password;
        private string server;
        private string database;

        private string connectionString;

        /// <summary>
        /// The timeout suffix is appended to the caller's string, so the ConnectionString property
        /// and every later reconnect use the 30-second value. If anything here throws, the error is
        /// only logged and the shared connection may stay unset.
        /// </summary>
        public SqlManager(string connectionString_) {
            try {
                connectionString = connectionString_;
                connectionString += ";Connection Timeout=30";             

                sqlConnectionGlob = new SqlConnection();
                sqlConnectionGlob.ConnectionString = connectionString;
            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
            }
        }

        public string Database {
            get { return database; }
        }

        public string Server {
            get { return server; }
        }

        public string Password {
            get { return password; }
        }

        public string User {
            get { return user; }
        }

        public string ConnectionString {
            get { return connectionString; }
        }

        public SqlConnection SqlConnectionGlob {
            get { return sqlConnectionGlob; }
            set { sqlConnectionGlob = value; }
        }
   

        /// <summary>
        /// Uses its own connection with a fixed connection string, independent of any instance. The
        /// DataTable is filled in place through the caller's reference. On failure the table is
        /// left as it was and the error is only logged.
        /// </summary>
        public static void Connection(string sql_, ref DataTable dataTable_) {
            SqlConnection sql = new SqlConnection();
            try {
                DataTable dt = dataTable_;
                string cmdText = sql_;
                string radek = "Data Source=dbserver.example;Persist Security Info=True;User ID=<user>;Password=<password>;Unicode=True";
                sql.ConnectionString = radek;

                SqlCommand Cmd = new SqlCommand();
                Cmd.CommandText = cmdText;
                Cmd.Connection = sql;

                sql.Open();

                SqlDataAdapter ad = new SqlDataAdapter();
                ad.SelectCommand = Cmd;
                ad.Fill(dt);
            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
            }
            finally {
                sql.Close();
            }
        }

        /// <summary>
        /// Runs the command on whatever connection is already attached to it, opening it here and
        /// closing it in finally.
        /// </summary>
        public static void Connection(SqlCommand SqlCommand_, ref DataTable dataTable_) {
            SqlConnection sql = new SqlConnection();
            try {
                SqlCommand Cmd = SqlCommand_;
                DataTable dt = dataTable_;

                sql = Cmd.Connection;
                sql.Open();

                SqlDataAdapter ad = new SqlDataAdapter();
                ad.SelectCommand = Cmd;
                ad.Fill(dt);
            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
            }
            finally {
                sql.Close();
            }
        }

        /// <summary>
        /// Each dictionary key becomes a parameter name. A null value is sent as DBNull.Value,
        /// because a parameter whose Value is null counts as not supplied rather than as SQL NULL.
        /// Errors are logged and shown in a message box, so an empty table after the call can mean
        /// either no rows or a failure.
        /// </summary>
        public void Select(string sql_, ref DataTable dataTable_, Dictionary<string, object> parametry) {
            SqlConnection sql = null;
            SqlCommand Cmd = new SqlCommand();
            try {

                DataTable dt = dataTable_;
                sql = sqlConnectionGlob;
                string cmdText = sql_;
                Cmd.CommandText = cmdText;


                // Keys are used as given here, unlike UpdateOrInsert, which strips square brackets
                // first.
                foreach (KeyValuePair<string, object> ls in parametry) {
                    if (ls.Value == null) Cmd.Parameters.AddWithValue(ls.Key, DBNull.Value);
                    else Cmd.Parameters.AddWithValue(ls.Key, ls.Value);
                }

                // The readable query with literal values goes to the text log before execution, so
                // it is recorded even when the query later fails.
                string cmdTextParam = SQLWithParametersForLog(Cmd.CommandText, parametry);
                Vyjimka.LogInTxt(cmdTextParam);
             

                Cmd.Connection = sql;
                // The connection string can only be set while the connection is closed, which
                // holds because every method closes the shared connection in finally.
                sql.ConnectionString = connectionString;
                sql.Open();
                SqlDataAdapter dataAdapter = new SqlDataAdapter();
                dataAdapter.SelectCommand = Cmd;
                dataAdapter.Fill(dt);
            }
            catch (Exception ex) {
                Vyjimka.LogInTxt(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.ToString(), Common.JmenoAVerzeApp);
            }
            finally {
                sql.Close();
            }

        }

        /// <summary>
        /// Convenience overload that passes an empty parameter set, so the SQL must contain no
        /// parameter markers.
        /// </summary>
        public void Select(string sql_, ref DataTable dataTable_) {
            try {
                Dictionary<string, object> param = new Dictionary<string, object>();
                Select(sql_, ref dataTable_, param);
            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
            }
        }


        public bool Insert(Dictionary<string, object> dictParametryInsert_, string nazevTabulky_, string nazevId_) {
            try {
                string sql = "";
                string nazevTabulky = nazevTabulky_.Trim();
                string nazevId = nazevId_.Trim();

                Dictionary<string, object> dictionaryInsert = new Dictionary<string, object>();
                if (dictParametryInsert_ != null && dictParametryInsert_.Count > 0) {
                    // The case-insensitive copy throws when two keys differ only in case, for
                    // example "Cena" and "cena". The catch then returns false.
                    dictionaryInsert = new Dictionary<string, object>(dictParametryInsert_, StringComparer.InvariantCultureIgnoreCase);

                    StringBuilder sb1 = new StringBuilder();
                    StringBuilder sb2 = new StringBuilder();
                    sb1.Append(" ( ");
                    sb2.Append(" VALUES ( ");
                    foreach (KeyValuePair<string, object> ls in dictionaryInsert) {
                        string nameKey = ls.Key;
                        object value = ls.Value;

                        sb1.Append(nameKey );
                        sb1.AppendLine(", ");
                        // Brackets are removed from the parameter name only, so "[Nazev]" keeps
                        // its brackets as a column name but binds as @Nazev. UpdateOrInsert strips
                        // the keys the same way, so the names match.
                        sb2.Append(" @" + nameKey.Replace("[", "").Replace("]", ""));
                        sb2.AppendLine(", ");
                    }

                    string Part1 = Common.GetString(sb1);
                    string Part2 = Common.GetString(sb2);

                    // Trim first removes the trailing line break left by AppendLine, so
                    // TrimEnd(',') can then remove the last separator.
                    Part1 = Part1.Trim().TrimEnd(',');
                    Part1 += ") ";

                    Part2 = Part2.Trim().TrimEnd(',');
                    Part2 += ") ";

                    sql = "INSERT INTO " + nazevTabulky + " " + Part1 + Part2;


                }
                else {
                    // An empty or null dictionary inserts a row of column defaults. The null case
                    // gets a fresh dictionary so the identity can still be added at the end.
                    if (dictParametryInsert_ == null) dictParametryInsert_ = new Dictionary<string, object>();
                    sql = "INSERT " + nazevTabulky + " DEFAULT VALUES";
                }


                // SELECT @@Identity is the only statement that returns a result set, so it becomes
                // the value ExecuteScalar reports in UpdateOrInsert.
                sql += "; SELECT @@Identity";

                bool rtrn = UpdateOrInsert(sql, dictionaryInsert);

                // UpdateOrInsert writes the identity into the internal copy, so it is copied back
                // here into the dictionary the caller passed in.
                if (dictionaryInsert.ContainsKey("idActuallRow")) dictParametryInsert_.Add("idActuallRow", dictionaryInsert["idActuallRow"]);

                return rtrn;

            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the next value of a SQL Server sequence named table_id and returns it through
        /// idNEW. It returns false if the query yields no row or anything throws.
        /// </summary>
        public bool GenerateNewID(string nazevTabulky, string nazevId, ref object  idNEW) {
            try {
                DataTable dtMax = new DataTable();

                string pom = nazevTabulky + "_" + nazevId;
                // Keeps the sequence name within 30 characters by shortening only the table part.
                // Example: "DokumentPrilohyHistorieZmen" (27) plus "_idDokument" (11) is 38
                // characters, so 8 are cut, giving "DokumentPrilohyHist_idDokument" (30). An id
                // name of 30 or more characters makes Substring throw, and the method returns
                // false.
                if (pom.Length > 30) {
                    int delka = pom.Length - 30;
                    string tbl = nazevTabulky.Substring(0, nazevTabulky.Length - delka);
                    pom = tbl + "_" + nazevId;
                }
                string sql_ = "SELECT NEXT VALUE FOR " + pom + " AS nextVal";
                this.Select(sql_, ref dtMax);


                // Select swallows its own errors, so a failed query also arrives here as an empty
                // table.
                if (!(dtMax.Rows.Count > 0)) {
                    MessageBox.Show("Nastal problém z generováním ID pomocí nasledujícího selectu: \n" + sql_);
                    return false;
                }

                idNEW = Common.GetLong(dtMax.Rows[0]["nextVal"]);

                return true;

            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
                return false;
            }
        }
    

        public bool Update(Dictionary<string, object> dictParametryUpdate_, string nazevTabulky_, string nazevId_, object idEdit_) {
         
            try {
            
                Dictionary<string, object> Insert = new Dictionary<string, object>(dictParametryUpdate_, StringComparer.InvariantCultureIgnoreCase);
                string nazevTabulky = nazevTabulky_.Trim();
                string nazevId = nazevId_.Trim();
                object idEdit = idEdit_;

                StringBuilder sb = new StringBuilder();
                // The id column is removed so it cannot appear in SET. It is added back after the
                // SQL is built, with idEdit as its value, to bind the WHERE parameter.
                if (Insert.ContainsKey(nazevId)) Insert.Remove(nazevId);

                foreach (KeyValuePair<string, object> ls in Insert) {
                    string nameKey = ls.Key.Trim();

                    sb.Append(" " + nameKey + " = @" + nameKey.Replace("[", "").Replace("]", ""));
                    sb.AppendLine(", ");
               
                }

                string Part1 = Common.GetString(sb);
                Part1 = Part1.Trim().TrimEnd(',');
                Part1 +=  "\n WHERE " + nazevId + " = @" + nazevId + " ";

                string sql = "UPDATE " + nazevTabulky + " SET \n" + Part1;

                Insert.Add(nazevId, idEdit);
                
                return UpdateOrInsert(sql, Insert);
            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
                return false;
            }
        }

        public bool UpdateOrInsert(string sql_) {
            try {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                return UpdateOrInsert(sql_, dict);
            }
            catch (Exception ex) {
                Vyjimka.Log(ex);
                return false;
            }

        }

        /// <summary>
        /// Executes the statement with ExecuteScalar inside a transaction that is committed only if
        /// execution succeeds. If the first result set has a value, such as the identity from
        /// Insert, it is added to parametry_ as "idActuallRow". An UPDATE returns no result set, so
        /// nothing is added. On any error the transaction is never committed, the error is logged
        /// and shown, and false is returned.
        /// </summary>
        public bool UpdateOrInsert(string sql_, Dictionary<string, object> parametry_) {
                SqlConnection SqlCon = null;
                try {

                    string cmdText = sql_;
                    Dictionary<string, object> parametry = parametry_;
                    SqlCon = this.SqlConnectionGlob;
                    SqlCon.ConnectionString = connectionString;
                    SqlCommand sqlCommand = new SqlCommand(cmdText, SqlCon);

                    foreach (KeyValuePair<string, object> ls in parametry) {
                        // Square brackets are stripped so that keys written as quoted column names
                        // match the bracket-free @names that Insert and Update put into the SQL.
                        string nameKey = ls.Key.Replace("[", "").Replace("]", "");
                        if (ls.Value == null) sqlCommand.Parameters.AddWithValue(nameKey, DBNull.Value);
                        else sqlCommand.Parameters.AddWithValue(nameKey, ls.Value);
                    }

                    string cmdTextParam = SQLWithParametersForLog(sql_, parametry_);
                    Vyjimka.LogInTxt(cmdTextParam);


                    SqlCon.ConnectionString = connectionString;
                    SqlCon.Open();
                    SqlTransaction transaction = SqlCon.BeginTransaction();
                    sqlCommand.Transaction = transaction;
                    object obj = sqlCommand.ExecuteScalar();
                    if (obj != null) parametry_.Add("idActuallRow", obj);
                    transaction.Commit();
                    SqlCon.Close();
                    return true;
             
                }
                catch (Exception ex) {
                    Vyjimka.LogInTxt(ex.ToString());
                    System.Windows.Forms.MessageBox.Show(ex.ToString(), Common.JmenoAVerzeApp);
                    return false;
                }
                finally {
                    SqlCon.Close();
                }

            

        }


        /// <summary>
        /// Runs a SELECT with holdlock and rowlock hints and then an UPDATE within one transaction.
        /// The shared locks taken by the SELECT are held until Commit, so the row stays locked
        /// between the two statements. The sql_ argument is used only in the error log.
        /// </summary>
        private bool UpdateWithLock(string sql_, Dictionary<string, object> parametry_) {
            SqlConnection SqlCon = null;
            try {
                string cmdText = sql_;

                cmdText = "select * from Modul with(holdlock,rowlock) where idModul = 11 ";

                Dictionary<string, object> parametry = parametry_;
                SqlCon = this.SqlConnectionGlob;

                SqlCon.ConnectionString = connectionString;

                SqlCommand sqlCommand = new SqlCommand(cmdText, SqlCon);
                SqlCon.ConnectionString = connectionString;
                SqlCon.Open();
                SqlTransaction transaction = SqlCon.BeginTransaction();
                sqlCommand.Transaction = transaction;
                sqlCommand.ExecuteNonQuery();
               
                cmdText = "UPDATE Modul SET idParent = @idParent WHERE idModul = @idModul ";
                sqlCommand.CommandText = cmdText;
                foreach (KeyValuePair<string, object> ls in parametry) {
                    if (ls.Value == null) sqlCommand.Parameters.AddWithValue(ls.Key, DBNull.Value);
                    else sqlCommand.Parameters.AddWithValue(ls.Key, ls.Value);
                }

                sqlCommand.ExecuteNonQuery();
                transaction.Commit();
                SqlCon.Close();
                return true;
            }
            catch (Exception ex) {
                string sqlQuery = SQLWithParametersForLog(sql_ ,parametry_);
                string log = ex + "\n" + sqlQuery;
                Vyjimka.LogInTxt(log);
                return false;
            }
            finally {
                SqlCon.Close();
            }
        }

        /// <summary>
        /// Deletes the rows whose id column is in the given list, skipping ids that are zero or
        /// negative. Example: [5, 0, 12, -3] gives "delete T where id in (5, 12)". It returns false
        /// without touching the database when no positive id remains, for example when the list is
        /// empty. It runs without a transaction.
        /// </summary>
        public bool Delete(string nameTable_ , string nameId_ , List<long> idsTable_) {
            SqlConnection SqlCon = null;
            string sqlQuery = "";
            try {
              
                string tblName = nameTable_;
                string nameId = nameId_;
                List<long> ids = idsTable_;
                string inIDs = "";
                foreach (long val in ids) {
                    if(val > 0 ) inIDs += Common.GetString(val) + ", ";
                }
                if (inIDs.Length > 0) { 
                    
                    inIDs = inIDs.Trim();
                    inIDs = inIDs.TrimEnd(',');
                    inIDs = " where " + nameId + " in (" + inIDs + ")";
                    sqlQuery = "delete " + tblName + inIDs;

                    SqlCon = this.SqlConnectionGlob;
                    SqlCon.ConnectionString = ConnectionString;
                    SqlCommand sqlCommand = new SqlCommand(sqlQuery, SqlCon);
                    SqlCon.ConnectionString = connectionString;
                    SqlCon.Open();
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                else {
                    return false;
                }
              
            }
            catch (Exception ex) {
                string log = ex + "\n" + sqlQuery;
                Vyjimka.LogInTxt(log);
                return false;
            }
            finally {
                // SqlCon is still null when no positive id was found, so the connection is only
                // closed if it was taken.
                if (SqlCon != null) SqlCon.Close();
            }
        }


        private string SQLWithParametersForLog(string query, Dictionary<string, object> parameters_ ){
            try {

                string cmd = query;

                foreach (KeyValuePair<string, object> lss in parameters_) {

                    object value = lss.Value;
                    object val;
                    if (value == null || value == DBNull.Value) {
                        val = "NULL";
                    }
                    else {
                        Type type = value.GetType();
                        switch (type.Name) {
                            case "DBNull":
                            case "null":
                                val = "NULL";
                                break;

                            case "String":
                                val = "'" + value + "'";
                                break;

                            case "DateTime":
                                val = "to_date('" + value + "', 'dd/mm/yyyy hh24:mi:ss')";   
                                break;

                            default:
                               val = value;
                                break;
                        }
                    }

                    // Replacement is plain substring replacement, not token matching, and runs in
                    // dictionary order.
                    cmd = cmd.Replace("@" + lss.Key, Common.GetString(val ));
                    cmd = cmd.Replace("@@" + lss.Key, Common.GetString(val));
                }

                return cmd;
            }
            catch (Exception ex) {

                return ex.ToString();
            }
        }


        /// <summary>
        /// Returns false only when the row exists and its LSTAV is exactly "0". A missing row,
        /// LSTAV "1" or "2", any other value, or an error all count as locked, and the first three
        /// cases show a message naming the user from idUserMod.
        /// </summary>
        private bool IsLocked(string tableName_, string nameID_, object tableID_ ) {

            string sqlQ = "";
            try {
                string tableName = tableName_;
                string nameID = nameID_;
                // The id passes through Common.GetLong before being turned into text, so the
                // number that goes into the SQL is whatever that conversion yields.
                string tableID = Common.GetString(Common.GetLong(tableID_));
                bool vysledekIsLock = true;

                // These @@ markers are placeholders replaced as text below, not SQL parameters.
                // Example: table "Faktura", id column "idFaktura" and id 7 give "... from Faktura
                // left join uzivatel on uzivatel.liduzivatel = Faktura.idUserMod where idFaktura =
                // 7".
                sqlQ = 
                    @"select @@tableName.LSTAV , uzivatel.szjmeno + ' ' + szprijmeni as jmenoPrijmeni, 
                                uzivatel.szlogin  
                                from @@tableName left join uzivatel on uzivatel.liduzivatel = @@tableName.idUserMod 
                                where @@nameID = @@tableID";

                sqlQ = sqlQ.Replace("@@tableName" ,tableName );
                sqlQ = sqlQ.Replace("@@nameID" , nameID);
                sqlQ = sqlQ.Replace("@@tableID" , tableID);

                DataTable dt = new DataTable();
                this.Select(sqlQ, ref dt);
                if (dt.Rows.Count > 0) {
                    string LSTAV = Common.GetString(dt.Rows[0]["LSTAV"]).Trim();
                    string jmenoPrijmeni = Common.GetString(dt.Rows[0]["jmenoPrijmeni"]).Trim();
                    // When the joined user has no first and last name, the login is shown instead.
                    if (jmenoPrijmeni.Length == 0) {
                        string login = Common.GetString(dt.Rows[0]["szlogin"]).Trim();
                        jmenoPrijmeni = login;
                    }


                    switch (LSTAV) {
                        case "0":
                            vysledekIsLock = false;                           
                            break;

                        case "1":
                            vysledekIsLock = true;
                            Common.MessageBoxCaption("Objekt, který chcete editovat byl smazán uživatelem: " + jmenoPrijmeni + " (LSTAV = 1).", MessageBoxIcon.Information);
                            break;

                        case "2":
                            Common.MessageBoxCaption("Objekt, který chcete editovat, právě edituje uživatel: " + jmenoPrijmeni, MessageBoxIcon.Information);
                            vysledekIsLock = true;
                            break;

                        default:
                            vysledekIsLock = true;
                            break;
                    }
                }
                else {

                    Common.MessageBoxCaption("Objekt, který chcete editovat již není v databázi.", MessageBoxIcon.Information);
                    vysledekIsLock = true;
               

                }
                
                return vysledekIsLock;
            }
            catch (Exception ex) {
                string log = ex + "\n" + sqlQ;
                Vyjimka.LogInTxt(log);
                return true;
            }
        }

        /// <summary>
        /// Returns true only when IsLocked finds the row free (LSTAV "0") and the update to LSTAV 2
        /// succeeds. Otherwise the row is left unchanged and false is returned.
        /// </summary>
        public bool Lock(string tableName_, string nameID_, object tableID_, long idUser_) {
            bool vysledek = false;
            bool isLock = IsLocked(tableName_, nameID_, tableID_);
            if (!isLock) {
                 vysledek = LockOrUnLock(tableName_, nameID_, tableID_, idUser_, 2);
            }
            return vysledek;
        }

        /// <summary>
        /// Resets LSTAV to 0 without checking the current state or which user set it.
        /// </summary>
        public bool UnLock(string tableName_, string nameID_, object tableID_, long idUser_) {

            return LockOrUnLock(tableName_, nameID_, tableID_, idUser_, 0);
        }

        /// <summary>
        /// The log text is built before the try block so the catch can include the arguments.
        /// Update catches and logs its own errors, so this catch only covers failures before that
        /// call, such as the id conversion.
        /// </summary>
        private bool LockOrUnLock(string tableName_, string nameID_, object tableID_, long idUser_, int LSTAV_) {
            string log = "\nNazev tabulky: " + tableName_;
            log += "\nNazev id: " + nameID_;
            log += "\nId tabulky: " + tableID_;
            log += "\nIdUser: " + idUser_;
            log += "\nLSTAV: " + LSTAV_;
              try {
                  string tableName = tableName_;
                  string nameID = nameID_;
                  string tableID = Common.GetString(Common.GetLong(tableID_));
                  long idUser = idUser_;
                  int LSTAV = LSTAV_;


                  Dictionary<string, object> pom = new Dictionary<string, object>();
                  pom.Add("LSTAV", LSTAV);
                  pom.Add("idUserMod", idUser);
                  // Along with the state, the acting user and the current local time are recorded
                  // as the last modification.
                  pom.Add("dtDatumMod", DateTime.Now);

                  return this.Update(pom, tableName, nameID, tableID);
                    
                }
              catch (Exception ex) {
                   string log2 = ex + "\n" + log;
                    Vyjimka.LogInTxt(log2);
                    return false;
                }   

        }
   

    }
}
