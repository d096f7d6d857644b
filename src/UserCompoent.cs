/*
 * Reads user-defined component mappings from the Access file UserComponet.mdb in the application
 * folder through the Jet OLE DB provider, and sorts them into two lookup lists. The constructor is
 * the only reader: ReadData loads every UserComponent row into AvailableComp, and each row is then
 * filed as library-mapped (has a V83 key) or unmapped-with-properties. GetP2V83Key and
 * GetP2UserComp search only the library-mapped list. WriteData writes back in a fixed order: it
 * recomputes NeedCheck flags and appends rows for unconverted keys in UserComponent, then replaces
 * the ConvertNotes table. NotConvertedComps and Notes are read by these writers but never filled
 * by this class's own methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using System.IO;
using System.Data.OleDb;
using System.Data;

namespace P2DataMapResult
{
   public   class UserCompoent
    {
       /// <summary>
       /// The database path is appended directly to this prefix in OpenConnection to form the
       /// connection string.
       /// </summary>
       private readonly string C_Microsoft_Jet_OLEDB_Provider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
       private readonly string C_Can_not_find_the_file = "Can not find the file: ";
       /// <summary>
       /// Column names of the UserComponent table, used by both reading and updating; a name that
       /// does not exist in the table makes the DataRow indexer throw.
       /// </summary>
       private readonly string C_Pro2Key = "Pro2Key";
       private readonly string C_Pro2KeyV83 = "Pro2KeyV83";
       private readonly string C_MW = "MW";
       private readonly string C_NBP = "NBP";
       private readonly string C_NBPUnit = "NBPUnit";
       private readonly string C_Density = "Density";
       private readonly string C_DensityUnit = "DensityUnit";
       private readonly string C_NeedCheck = "NeedCheck";
       private readonly string C_AddedDate = "AddedDate";

       /// <summary>
       /// One UserComponent row; NBP and Density stay null when their value cell is empty.
       /// </summary>
       public class NotConvertedComp
       {
           public string Pro2Key { get; set; }
           public string Pro2KeyV83 { get; set; }
           public double MW { get; set; }
           public DoubleValue NBP { get; set; }
           public DoubleValue Density { get; set; }
           public bool NeedCheck { get; set; }
       }

       /// <summary>
       /// Every list is created before the file check, so when the database is missing, all lists
       /// are empty rather than null and nothing is read.
       /// </summary>
       public UserCompoent()
        {
            UserCompMapLib = new List<NotConvertedComp>();
            UserCompMapNoLib = new List<NotConvertedComp>();
            AvailableComp = new List<NotConvertedComp>();
            NotConvertedComps = new List<string>();
            Notes = new List<string>();

            pathName = Path.Combine(BaseObject.ApplicationFolder, "UserComponet.mdb");

            if (!File.Exists(pathName))
            {
                return;
            }
            ReadData();
            if (this.AvailableComp.Count > 0)
            {
                foreach (NotConvertedComp nccomp in this.AvailableComp)
                {
                    // A V83 key takes priority: such a row is library-mapped whatever its other
                    // values. Otherwise it needs nonzero MW and both NBP and Density, e.g. MW 0 or
                    // an empty Density cell leaves the row only in AvailableComp.
                    if (!string.IsNullOrEmpty(nccomp.Pro2KeyV83))
                    {
                        UserCompMapLib.Add(nccomp);
                    }
                    else if (nccomp.MW != 0.0 && nccomp.NBP != null && nccomp.Density != null)
                    {
                        UserCompMapNoLib.Add(nccomp);
                    }
                }
            }
        }

       /// <summary>
       /// Linear search over the library-mapped list that returns the first match's V83 key. It
       /// returns an empty string when no key matches, and every entry here has a non-empty V83
       /// key, so a non-empty result means found.
       /// </summary>
       public string GetP2V83Key(string key)
       {
           string out_str = string.Empty;

           foreach (NotConvertedComp nccomp in this.UserCompMapLib)
           {
               if (nccomp.Pro2Key == key)
               {
                   out_str = nccomp.Pro2KeyV83;
                   break;
               }
           }

           return out_str;
       }

       /// <summary>
       /// Returns the first library-mapped entry with this key, or null. Unmapped components with
       /// their own properties are never returned, even when the key matches.
       /// </summary>
       public NotConvertedComp GetP2UserComp(string key)
       {
           NotConvertedComp out_comp = null;

           foreach (NotConvertedComp nccomp in this.UserCompMapLib)
           {
               if (nccomp.Pro2Key == key)
               {
                   out_comp = nccomp;
                   break;
               }
           }

           return out_comp;
       }

        /// <summary>
        /// Every readable row becomes one AvailableComp entry, in table order. Numeric cells go
        /// through TryParse, so a value that does not parse becomes 0 instead of throwing.
        /// </summary>
        private void ReadData()
        {           
            strSelect = "SELECT * FROM UserComponent";

            DataSet dsMapLib = GetDataSet(this.pathName, strSelect);
            if (dsMapLib == null || dsMapLib.Tables == null || dsMapLib.Tables.Count == 0 || (dsMapLib.Tables[0].Rows == null && dsMapLib.Tables[0].Rows.Count == 0))
            {
                return;
            }

            for (int i = 0; i<dsMapLib.Tables[0].Rows.Count;i++)
            {
                NotConvertedComp nccomp = new NotConvertedComp();
                DataRow row = dsMapLib.Tables[0].Rows[i];
                if (row != null)
                {
                    if (row[this.C_Pro2Key] != null)
                    {
                        nccomp.Pro2Key = row[this.C_Pro2Key].ToString();
                    }

                    if (row[this.C_Pro2KeyV83] != null)
                    {
                        nccomp.Pro2KeyV83 = row[this.C_Pro2KeyV83].ToString();
                    }
                    
                    if (row[this.C_MW] != null)
                    {
                        string mwStr = row[this.C_MW].ToString().Trim();
                        double mw = 0;
                        if (!string.IsNullOrEmpty(mwStr))
                        {
                            // MW is set only when the text is non-empty; text such as "abc" gives
                            // 0, which later keeps the row out of the unmapped list.
                            double.TryParse(mwStr, out mw);
                            nccomp.MW = mw;
                        }
                    }
                    if (row[this.C_NBP] != null)
                    {
                        string nbpStr = row[this.C_NBP].ToString().Trim();
                        double nbp = 0;
                        if (!string.IsNullOrEmpty(nbpStr))
                        {
                            // The DoubleValue is built with the unit text as stored, even when
                            // parsing failed and the value is 0, so a non-numeric NBP still counts
                            // as present.
                            double.TryParse(nbpStr, out nbp);
                            if (row[this.C_NBPUnit] != null)
                            {
                                nccomp.NBP = new DoubleValue(row[this.C_NBPUnit].ToString().Trim(), nbp);
                            }
                        }
                    }

                    if (row[this.C_Density] != null)
                    {
                        string densityStr = row[this.C_Density].ToString().Trim();
                        double density = 0;
                        if (!string.IsNullOrEmpty(densityStr))
                        {
                            double.TryParse(densityStr, out density);
                            if (row[this.C_DensityUnit] != null)
                            {
                                nccomp.Density = new DoubleValue(row[this.C_DensityUnit].ToString().Trim(), density);
                            }
                        }
                    }

                    if (row[this.C_NeedCheck] != null)
                    {
                        // Only the exact text "1" counts as true; any other text leaves NeedCheck
                        // false.
                        nccomp.NeedCheck = row[this.C_NeedCheck].ToString() == "1";
                    }

                    this.AvailableComp.Add(nccomp);
                }
            }
       
        }

        /// <summary>
        /// The read-only flag is cleared first so the provider can write to the file. The table
        /// update runs before the notes are saved, and fileName is used only for the notes.
        /// </summary>
        public void WriteData(string fileName)
        {
            if (!File.Exists(this.pathName))
            {
                return;
            }

            FileInfo info = new FileInfo(this.pathName);
            info.IsReadOnly = false;
            UpdateUserComponentTable();
            SaveConverterMessage(fileName);
        }

        /// <summary>
        /// Fills the whole UserComponent table, recomputes NeedCheck on every row, appends new
        /// rows, then pushes changes with the command builder. Any exception ends the method
        /// silently, and the finally block closes the connection on every path.
        /// </summary>
        public void UpdateUserComponentTable()
        {
            strSelect = "SELECT * FROM UserComponent";
            OleDbDataAdapter adapter;
            OleDbConnection conn = null;
            DataSet ds = new DataSet();

            try
            {
                OleDbCommand oleCmd = new OleDbCommand(strSelect);
                conn = OpenConnection(this.pathName);
                if (conn == null || conn.State != ConnectionState.Open)
                {
                    return;
                }
                oleCmd.Connection = conn;
                if (oleCmd.Connection == null || oleCmd.Connection.State != ConnectionState.Open)
                {
                    return;
                }
                adapter = new OleDbDataAdapter(oleCmd);
                OleDbCommandBuilder cb = new OleDbCommandBuilder(adapter);

                adapter.Fill(ds);
                if (ds == null || ds.Tables == null || ds.Tables.Count == 0)
                {
                    return;
                }
                if (ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count != 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Flag rules in order: default true, false if the key is in either sorted
                        // list, true again if the key appears in Notes. Example: key "A" in
                        // UserCompMapLib and also in Notes ends as true.
                        row[this.C_NeedCheck] = true;
                        foreach (NotConvertedComp nccomp in this.UserCompMapLib)
                        {
                            if (nccomp.Pro2Key == row[this.C_Pro2Key].ToString().Trim())
                            {
                                row[this.C_NeedCheck] = false;
                                break;
                            }
                        }
                        foreach (NotConvertedComp nccomp in this.UserCompMapNoLib)
                        {
                            if (nccomp.Pro2Key == row[this.C_Pro2Key].ToString().Trim())
                            {
                                row[this.C_NeedCheck] = false;
                                break;
                            }
                        }
                        foreach (string item in this.Notes)
                        {
                            if (item == row[this.C_Pro2Key].ToString().Trim())
                            {
                                row[this.C_NeedCheck] = true;
                                break;
                            }
                        }

                    }
                }

                // Every unconverted key is logged as a warning, whether or not it already has a
                // row.
                foreach (string item in this.NotConvertedComps)
                {
                    string s1 = string.Format(P2Globalization.GetString("NotConvertedComps"), item, pathName);
                    DebugPrint.OutputDebugString(DebugLevel.Important, WarningLevel.Warning, s1);
                    // missing stays true only for keys that are absent from AvailableComp. Only
                    // those get a new row, so keys already in the table are not added twice.
                    bool missing = true;
                    foreach (NotConvertedComp nccomp in this.AvailableComp)
                    {
                        if (item == nccomp.Pro2Key)
                        {
                            missing = false;
                            break;
                        }
                    }
                    if (missing)
                    {
                        DataRow row = ds.Tables[0].NewRow();
                        row[this.C_NeedCheck] = true;
                        row[this.C_Pro2Key] = item;
                        // New rows get default units and the current time; the other property
                        // columns are left unset for the user to fill.
                        row[this.C_DensityUnit] = "KG/M3";
                        row[this.C_NBPUnit] = "C";
                        row[this.C_AddedDate] = System.DateTime.Now;
                        ds.Tables[0].Rows.Add(row);
                    }

                }

                // Makes the builder produce its insert command before Update sends the added and
                // modified rows back to the file.
                cb.GetInsertCommand();
                adapter.Update(ds);
                return;
            }
            catch
            {

            }
            finally
            {
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }  

            return;
        }

        /// <summary>
        /// Replaces ConvertNotes: every existing row is deleted, then one row is inserted per note.
        /// IDNumber counts from 1, e.g. Notes ["x","y"] gives IDs 1 and 2. Exceptions are
        /// swallowed, and the connection is closed in finally.
        /// </summary>
        private void SaveConverterMessage(string fileName)
        {
            strSelect= "SELECT *  FROM ConvertNotes";
            OleDbConnection conn = null;
            DataSet ds = new DataSet();

            try
            {
                OleDbCommand oleCmd = new OleDbCommand(strSelect);
                conn = OpenConnection(this.pathName);
                if (conn == null || conn.State != ConnectionState.Open)
                {
                    return;
                }
                oleCmd.Connection = conn;
                if (oleCmd.Connection == null || oleCmd.Connection.State != ConnectionState.Open)
                {
                    return;
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(oleCmd);
                OleDbCommandBuilder cb = new OleDbCommandBuilder(adapter);

                adapter.Fill(ds, "ConvertNotes");
                if (ds == null || ds.Tables == null || ds.Tables.Count == 0)
                {
                    return;
                }
                int i = 0;
                OleDbCommand delcmd = new OleDbCommand("Delete  From [ConvertNotes]", conn);
                delcmd.ExecuteNonQuery();
                foreach (string item in this.Notes)
                {
                    // OLE DB binds "?" placeholders by position, so the parameters must be added
                    // in column order; their names do not matter.
                    string commandText = "INSERT INTO [ConvertNotes] ([IDNumber], [FileName], [DateAndTime],[Note])" + " VALUES (?, ?, ?, ?)";
                    OleDbCommand addcmd = new OleDbCommand(commandText, conn);
                    addcmd.Parameters.AddWithValue("@IDNumber", ++i);
                    addcmd.Parameters.AddWithValue("@FileName", fileName ?? string.Empty);
                    // The timestamp is stored as text in the current culture's format, not as a
                    // date value.
                    addcmd.Parameters.AddWithValue("@DateAndTime", System.DateTime.Now.ToString());
                    addcmd.Parameters.AddWithValue("@Note", item ?? string.Empty);
                    addcmd.ExecuteNonQuery();
                }


                return;
            }
            catch
            {

            }
            finally
            {
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }  

            return;
        }

        /// <summary>
        /// Returns null when the connection cannot be opened or Fill throws. The connection is
        /// closed after Fill whether it succeeded or not.
        /// </summary>
        private DataSet GetDataSet(string sDatabasePathAndName, string strSQL)
        {
            OleDbDataAdapter adapter;
            OleDbConnection conn = null;
            DataSet ds = new DataSet();
            OleDbCommand oleCmd = new OleDbCommand(strSQL);
            conn = OpenConnection(sDatabasePathAndName);
            if (conn == null || conn.State != ConnectionState.Open)
            {
                return null;
            }
            oleCmd.Connection = conn;
            if (oleCmd.Connection == null || oleCmd.Connection.State != ConnectionState.Open)
            {
                return null;
            }
            adapter = new OleDbDataAdapter(oleCmd);
            try
            {
                adapter.Fill(ds);
            }
            catch
            {
                ds = null;
            }
            CloseConnection(conn);

            return ds;

        }

        /// <summary>
        /// Returns null for a missing file or a failed Open. Otherwise the connection is open, and
        /// the caller must close it.
        /// </summary>
        private OleDbConnection OpenConnection(string dbName)
        {
            if (!File.Exists(dbName))
            {
                return null;
            }
            string cnStr = this.C_Microsoft_Jet_OLEDB_Provider + dbName;
            OleDbConnection conn = new OleDbConnection(cnStr);
            try
            {
                conn.Open();
            }
            catch
            {
                return null;
            }

            return conn;
        }

        private void CloseConnection(OleDbConnection connection)
        {
            if (connection != null && connection.State != ConnectionState.Closed)
            {
                connection.Close();
            }
        }

        public List<NotConvertedComp> UserCompMapLib { get; private set; }
        public List<NotConvertedComp> UserCompMapNoLib { get; private set; }
        public List<string> NotConvertedComps { get; set; }
        public List<NotConvertedComp> AvailableComp { get; set; }
        public List<string> Notes { get; set; }
        /// <summary>
        /// Builds a new list on each call, holding the keys in AvailableComp order, and returns
        /// null only when AvailableComp has been set to null.
        /// </summary>
        public List<string> AvailableCompNames
        {
            get
            {
                if (this.AvailableComp != null)
                {
                    List<string> outStrs = new List<string>();
                    foreach (NotConvertedComp comp in this.AvailableComp)
                    {
                        outStrs.Add(comp.Pro2Key);
                    }
                    return outStrs;
                }
                return null;
            }
        }

        /// <summary>
        /// Set only in the constructor. Every read and write method uses it, so the database
        /// location cannot change after construction.
        /// </summary>
        string pathName= null;
        /// <summary>
        /// Shared scratch field that each query method overwrites just before it uses it.
        /// </summary>
        private string strSelect = null;
   }
}
