/*
 * Wraps one MySQL connection and turns each read or write against the app's tables into a single
 * method call. A constructor only builds the connection. Connect must run before any query: it
 * opens the link and switches the session to utf8, and Disconnect closes it. Read methods run a
 * SELECT, copy the reader into a new DataTable through DataReaderAdapter and close the reader.
 * Write methods choose an INSERT, UPDATE or DELETE from a mode string, bind positional values
 * through AddParameters as @p0, @p1 and so on, and run it, rethrowing failures as a plain
 * Exception that keeps the original as InnerException.
 */
using System;
using System.Collections;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace PublicRelations
{
    /// <summary>
    /// Every method runs its command on the one shared sqlConn. Calls must therefore follow each
    /// other: the next command on this connection fails while a reader from an earlier call is
    /// still open. Rows are addressed by each table's Spcode column, passed in as an int.
    /// </summary>
    class DBWrapper
    {
        /// <summary>
        /// Public, so callers can reach the same connection object. It is created by the
        /// constructor, opened only by Connect and closed only by Disconnect.
        /// </summary>
        public MySqlConnection sqlConn;
        #region Private members

        /// <summary>
        /// Holds the exact text the connection object was built from; nothing reads it after the
        /// constructor.
        /// </summary>
        private string connStr;
        /// <summary>
        /// Tracks only whether Connect finished, not sqlConn.State. It turns true after both Open
        /// and SET NAMES succeed, and back to false in Disconnect.
        /// </summary>
        bool isConnected;

        #endregion Private members


        // ________________________________________________________________________



        // A different Constructor
        public DBWrapper(string svr, string db, string user, string pass)
        {
            // The four values are pasted into the connection string unescaped, so each must be
            // free of ';', which would start a new option. Allow Zero Datetime lets the connector
            // return zero dates stored in the database instead of failing when it reads them.
            this.connStr = "Server=" + svr + ";Database=" + db + ";Uid=" + user
                + ";Pwd=" + pass + "; Allow Zero Datetime=True;";

            // Create the connection object for the MySQL server
            try
            {
                // This only builds the connection object and parses the option string; no server
                // is contacted until Connect. A malformed option fails here, while a wrong host or
                // password only surfaces in Connect.
                sqlConn = new MySqlConnection(this.connStr);
            }
            catch (Exception e)
            {
                // The original exception travels on as InnerException, so the driver's detail is
                // kept behind the friendlier message.
                Exception err = new Exception("Error connecting you to the mysql server. " +
                    "Internal error message: " + e.Message, e);
                throw err;
            }
            // A new wrapper always starts closed, so callers must call Connect before any query or
            // operation method.
            isConnected = false;
        }

        /// <summary>
        /// Uses a complete connection string exactly as given. Unlike the four-argument constructor
        /// it adds nothing, so Allow Zero Datetime is only in effect if the caller's string
        /// includes it.
        /// </summary>
        public DBWrapper(string connStr)
        {
            this.connStr = connStr;

            // Create the connection object for the MySQL server
            try
            {
                sqlConn = new MySqlConnection(this.connStr);
            }
            catch (Exception e)
            {
                Exception err = new Exception("Error connecting you to the my sql server. " +
                    "Error: " + e.Message, e);
                throw err;
            }
            isConnected = false;
        }

        // DBWrapper

        // ________________________________________________________________________

        /// <summary>
        /// Opens a connection to the Sql Server
        /// </summary>
        public void Connect()
        {
            // Records whether Open succeeded; the utf8 setup below may only run on an open
            // connection.
            bool aux = true;
            // Open the connection if no open
            if (!isConnected)
            {
                try
                {
                    // Runs only while the wrapper believes it is closed, so calling Connect twice
                    // does not reopen the link.
                    sqlConn.Open();
                }
                catch (Exception e)
                {
                    // The flags are reset before rethrowing, so a later Connect call tries Open
                    // again.
                    isConnected = false;
                    aux =  false;
                    Exception err = new Exception("Error opening connection to the " + 
                        "sql server. Error: " + e.Message, e);
                    throw err;
                }
                // Always true at this point, because the catch above rethrows; the block therefore
                // runs only after Open returned normally.
                if (aux)
                {
                    // Makes the session exchange text as utf8, so the Greek and other non-ASCII
                    // values sent and read by the methods below survive the round trip.
                    string sql ="SET NAMES 'utf8'";
                    MySqlCommand command = new MySqlCommand(sql, sqlConn);
                    
                    // This sits outside the try. If it throws, the driver's exception reaches the
                    // caller unwrapped and isConnected stays false.
                    command.ExecuteNonQuery();
                    // Set last, so the flag means both steps finished.
                    isConnected = true;
                }
            }
        }// Connect

        // ________________________________________________________________________
        public void Disconnect()
        {
            //close it only if it is open
            if (isConnected)
            {
                // Guarded by isConnected, so Disconnect on a closed or never-opened wrapper does
                // nothing.
                sqlConn.Close();
                isConnected = false;
            }
        }// Disconnect

        // ________________________________________________________________________
        public bool IsConnected { get { return isConnected; } }
        // ________________________________________________________________________

        /* Binds the values of the list as parameters @p0, @p1, ... */
        private static void AddParameters(MySqlCommand cmd, ArrayList data)
        {
            // A null list binds nothing. The delete modes and searches without placeholders rely
            // on this.
            if (data == null)
                return;
            for (int i = 0; i < data.Count; i++)
            {
                // Each value is bound as text under its position: for data {5, "Smith"}, @p0 gets
                // "5" and @p1 gets "Smith". A null element becomes an empty string through
                // Convert.ToString. The SQL text must therefore use exactly these placeholder
                // names, in the same order as the list.
                cmd.Parameters.AddWithValue("@p" + i, Convert.ToString(data[i]));
            }
        }// AddParameters

        /*
 * GENERIC LIST UPDATE FUNCTIONS
 */
       
        /* Function that retrieves and returns the orders list   */
        public DataTable orders_list()
        {
            // Each call returns a fresh table; its columns come from the SELECT below.
            DataTable orders_list = new DataTable();
            // Reads a fixed subset of happen columns ordered by Sspeople. Date comes back as text
            // shaped YYYY/MM/DD rather than as a date value.
            string sqlStr = "SELECT Ssforeas, Sppeople, Sslessons, Sssection, " +
                "Sspeople, DATE_FORMAT(Date, '%Y/%m/%d') as Date , " +
                "Mem1, A6, Spcode  from happen " +
                " order by Sspeople ;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                // The reader keeps sqlConn busy until it is closed, which is why every read method
                // closes it right after filling the table.
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // DataReaderAdapter copies the reader's rows into the table. The reader is closed
                // only when this returns normally.
                cnvtr.FillFromReader(orders_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // All read failures are rethrown with a fixed prefix plus the driver message,
                // keeping the original as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return orders_list;
        }// orders_list

        /* Function that manipulates orders.   */
        public void order_operations(string mode, int row, ArrayList data)
        {
            // Stays empty unless mode matches one of the cases below.
            string sql = "";
            // The mode selects the statement, and row is the key it acts on. data supplies @p0 and
            // upward in the column order written in each statement.
            switch (mode)
            {
                case "insert":
                // "insert" and "add" fall through to the same statement.
                case "add":
                    // Spcode is given NULL rather than a placeholder, so data starts at Sppeople:
                    // 37 values, @p0 to @p36. The update case below uses the same
                    // column-to-placeholder order, so one list layout serves both: @p0 Sppeople,
                    // @p6 Date, @p9 to @p19 A1 to A11, @p20 to @p23 S1 to S4, @p24 to @p32 A12 to
                    // A20, @p33 to @p36 Spsection, Spforeas, Sssection, Ssforeas.
                    sql = "INSERT INTO happen (`Spcode`, `Sppeople`," +
                        " `Spwhat`, `Splessons`, `Sswhat`, `Sspeople`," +
                        " `Sslessons`, `Date`, `Mem1`, `Thesi`," +
                        " `A1`, `A2`, `A3`, `A4`, `A5`, `A6`, `A7`," +
                        " `A8`, `A9`, `A10`, `A11`, `S1`, `S2`, `S3`, `S4`," +
                        " `A12`, `A13`, `A14`, `A15`, `A16`, `A17`, `A18`," +
                        " `A19`, `A20`, `Spsection`, `Spforeas`, `Sssection`, `Ssforeas`)" +
                        "Values( NULL, @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7," +
                        " @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16," +
                        " @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25," +
                        " @p26, @p27, @p28, @p29, @p30, @p31, @p32, @p33, @p34," +
                        " @p35, @p36);";
                    break;
                case "update":
                    // Writes every column except Spcode from the same 37-value layout as the
                    // insert. row is appended as a number and selects the single order whose
                    // Spcode equals it.
                    sql = "UPDATE happen  SET " +
                        "`Sppeople`=@p0, `Spwhat`=@p1" + 
                        ", `Splessons`=@p2, `Sswhat`=@p3" +
                        ", `Sspeople`=@p4, `Sslessons`=@p5" +
                        ", `Date`=@p6, `Mem1`=@p7" +
                        ", `Thesi`=@p8, `A1`=@p9" +
                        ", `A2`=@p10, `A3`=@p11" +
                        ", `A4`=@p12, `A5`=@p13" +
                        ", `A6`=@p14, `A7`=@p15" +
                        ", `A8`=@p16, `A9`=@p17" +
                        ", `A10`=@p18, `A11`=@p19" +
                        ", `S1`= @p20 , `S2`= @p21 , `S3`= @p22" +
                        " , `S4`=@p23, `A12`=@p24, `A13`=@p25" +
                        ", `A14`=@p26, `A15`=@p27, `A16`=@p28" +
                        ", `A17`=@p29, `A18`=@p30, `A19`=@p31" +
                        ", `A20`=@p32, `Spsection`=@p33, `Spforeas`=@p34" +
                        ", `Sssection`=@p35, `Ssforeas`=@p36 WHERE " +
                        "Spcode =" + row + ";";
                    break;
                case "delete":
                    // Removes one order by Spcode. data is not referenced by the statement, so it
                    // may be null.
                    sql = "DELETE from happen WHERE " +
                        "Spcode =" + row + ";";
                    break;
                case "alter":
                    // Touches every happen row whose Spsection equals row, not a single order. It
                    // reads only @p0 into Spforeas and @p13 into Ssforeas, so data must hold at
                    // least 14 values even though the rest are ignored.
                    sql = "UPDATE happen set " + 
                        "`Spforeas`=@p0" +
                        ",  `Ssforeas`=@p13 " +
                        "WHERE Spsection=" + row + ";";
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // The command is built after the switch, so all modes share the same binding and
            // execution path.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Binds every value in data, even for modes whose SQL uses only a few placeholders or
            // none.
            AddParameters(cmd, data);
            try
            {
                // The method returns nothing, so the caller cannot tell how many rows were
                // affected, including when a key matches no row.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Write failures are rethrown with a fixed message, whatever the mode was.
                Exception err = new Exception("Could not Add Event. Error: "
                      + e.Message, e);

                throw err;
            }                

        }// order_operations


        /* Function that retrieves and returns the lists of people   */
        public DataTable contacts_list()
        {
            // Fresh table per call with columns Spcode, Name, Ssforeas, Phone and Mobile.
            DataTable contacts_list = new DataTable();
            // Name joins Last and First with one space. Last <> '' drops rows whose Last is empty,
            // and also rows where it is NULL, since that comparison is not true for NULL.
            string sqlStr = "SELECT Spcode, CONCAT( Last, ' ', First) as Name, " +
                "Ssforeas, Phone, Mobile" +
                "  from people WHERE Last <> '' order by Last ;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                // Same reader, fill and close sequence as the other read methods, so sqlConn is
                // free again once this returns.
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                cnvtr.FillFromReader(contacts_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Wrapped with the same message as the other list readers, so only InnerException
                // tells which query failed.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return contacts_list;
        }// contacts_list

        /* Function that retrieves and returns the lists of carriers  */
        public DataTable carriers_list()
        {
            // Rows combine a section with its owning institution; columns are sid, Ftype, Name,
            // Tmima, Address and Phone.
            DataTable carrier_list = new DataTable();
            // A plain comma join with f.Spcode = s.Focode, so a section appears only if its Focode
            // matches an fdetails row, and institutions without sections are left out. sid is the
            // section's Spcode. Ordering by f.Spcode keeps the sections of one institution next to
            // each other.
            string sqlStr = "SELECT s.Spcode as sid, f.Fname as Ftype, f.Name as Name, " +
                "s.Name as Tmima, s.Address as Address, s.Phone as Phone " +
                "FROM section s, fdetails f  where f.Spcode = s.Focode " +
                "order by  f.Spcode;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                // The reader must be closed before sqlConn can run anything else.
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                cnvtr.FillFromReader(carrier_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return carrier_list;
        }// carriers_list

        /*  Function that retrieves and returns the lists of positions */
        public DataTable title_list()
        {
            // Holds the title rows restricted by the filter below.
            DataTable possition_list = new DataTable();
            // Returns only titles whose Spspcode is 17. title_operations inserts with the same
            // constant, so titles added there show up here. SQL_CACHE asks the server to keep this
            // result in its query cache.
            string sqlStr = "SELECT SQL_CACHE * FROM title where Spspcode = 17 order by Name"; 
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // Filled from every column of title, since the query selects *.
                cnvtr.FillFromReader(possition_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // The original exception stays available as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return possition_list;
        }// title_list

        /// <summary>
        /// Inserts or renames a title. name is the only value bound; row is used only by update.
        /// </summary>
        public void title_operations(string mode, int row, string name)
        {
            string sql = "";
            switch (mode)
            {
                case "insert":
                    // The Spspcode 17 written here matches the filter in title_list, so a new
                    // title appears in that list.
                    sql = "INSERT INTO title (`Spcode`, `Spspcode`, `Name`)" +
                        "Values( NULL, 17, @name);";
                    break;
               
                case "update":
                    // Renames the title whose Spcode equals row; row is appended as a number.
                    sql = "UPDATE title SET " +
                        "`Name`=@name WHERE " +
                        "Spcode=" + row;
                    break;

                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Bound for every mode, and a null name becomes an empty string rather than NULL.
            cmd.Parameters.AddWithValue("@name", name ?? "");
            try
            {
                // An update whose row matches nothing runs without error and changes nothing.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new Exception("Could not Add Event. Error: "
                      + e.Message, e);
                throw err;
            }
        }// title_operations


        /// <summary>
        /// Works on institution types in foreas for insert and update, but on whole institutions in
        /// fdetails for delete. type is the only bound value, and row is the key.
        /// </summary>
        public void institution_operations(string mode, int row, string type)
        {
            string sql = "";
            switch (mode)
            {
                case "insert":
                    // Adds a type row; Spcode is given NULL rather than a value.
                    sql = "INSERT INTO foreas (`Spcode`, `Type`)" +
                        "Values( NULL, @type);";
                    break;
                case "update":
                    // Renames the type whose Spcode equals row.
                    sql = "UPDATE foreas SET " +
                        "`Type`=@type WHERE " +
                        "Spcode=" + row;
                    break;
                case "delete":
                    // A multi-table delete: it removes the fdetails row with Spcode = row, every
                    // section whose Focode points to it, and every happen row whose Spforeas
                    // equals it. The LEFT JOINs let the institution itself be deleted even when it
                    // has no sections or orders.
                    sql = "DELETE f.*, s.*, h.* from " +
                        "fdetails f LEFT JOIN section s on f.Spcode = s.Focode " +
                        "LEFT JOIN happen h ON f.Spcode = h.Spforeas " +
                        "where f.Spcode =" + row;
                    break;
                default:
                    break;
            }
            // Built after the switch, so all modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Bound even for delete, whose SQL has no @type; a null type becomes an empty string.
            cmd.Parameters.AddWithValue("@type", type ?? "");
            try
            {
                // Runs the selected statement; an update or delete that matches no row changes
                // nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new Exception("Could not Add Event. Error: "
                      + e.Message, e);
                throw err;
            }
        }// institution_operations

        /* Function that retrieves and returns the list of institutions type  */ 
        public DataTable institution_types()
        {
            // Returns every column of foreas; the caller sees whatever columns the table has.
            DataTable institution_list = new DataTable();
            // No WHERE and no ORDER BY, so all types come back in the server's order.
            string sqlStr = "SELECT * FROM foreas; ";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // Same reader, fill and close sequence as the other readers.
                cnvtr.FillFromReader(institution_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Wrapped with the shared message; InnerException carries the detail.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return institution_list;
        }// institution_tyope

        /* Function that retrieves and returns the list of institutions*/
        public DataTable foreis_list()
        {
            // Two columns, Spcode and Name, suited to a pick list of institutions.
            DataTable foreis_list = new DataTable();
            // Institutions with an empty Name, or a NULL one, are left out, and the rest are
            // sorted alphabetically.
            string sqlStr = "SELECT SQL_CACHE Spcode , Name FROM fdetails " +
                "WHERE Name <> '' order by Name;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed right after this, freeing sqlConn.
                cnvtr.FillFromReader(foreis_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return foreis_list;
        }// foreis_list

        /* Function that manipulates an institution   */
        public void foreas_operations(string mode, int row, ArrayList data)
        {
            // Stays empty unless mode is insert or update.
            string sql = "";
            // data carries 14 values, @p0 to @p13. Insert and update map them to the same columns:
            // @p0 Focode, @p1 Fname, @p2 Name, @p3 Address, @p4 Number, @p5 City, @p6 Zip, @p7
            // Phone, @p8 Phone1, @p9 Area, @p10 Site, @p11 Fax, @p12 Email, @p13 Memo.
            switch (mode)
            {
                case "insert":
                    // Spcode is given NULL rather than a placeholder, so data starts at Focode.
                    sql = "INSERT INTO fdetails (`Spcode`, `Focode`, `Fname`, `Name`, " +
                
                    "`Address`, `Number`, `City`, `Zip`, `Phone`, `Phone1`, `Area`, " +
                    "`Site`, `Fax`, `Email`, `Memo` ) Values( NULL, @p0, @p1" +
                     ", @p2, @p3, @p4, @p5, @p6" +
                     ", @p7, @p8, @p9, @p10" +
                     ", @p11, @p12, @p13);";
                    break;
                case "update":
                    // Overwrites all 14 columns of the institution whose Spcode equals row, so the
                    // caller must pass every field, unchanged ones included.
                    sql = "UPDATE fdetails SET " +
                        "`Focode`=@p0, `Fname`=@p1" +
                        ", `Name`=@p2  , `Address`=@p3" + 
                        ", `Number`=@p4, `City`=@p5" + 
                        ", `Zip`=@p6, `Phone`=@p7" + 
                        ", `Phone1`=@p8, `Area`=@p9" + 
                        ", `Site`=@p10, `Fax`=@p11" +
                        ", `Email`=@p12, `Memo`=@p13" +
                        " WHERE " + "Spcode =" + row + ";";
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // Built after the switch, so both modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Every value is bound as text by AddParameters.
            AddParameters(cmd, data);
            try
            {
                // Returns nothing; a row key that matches no institution is not reported.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with a fixed message and the original exception inside.
                Exception err = new
                    Exception("Could not Add Book. Error: "  + e.Message, e);

                throw err;
            }
        }// foreas_operations

        /* Function that retrieves and returns the lists of "Idrimata kai ΟΤΑ" */
        public DataTable idrimata_list()
        {
            // Returns institutions directly from fdetails, with the same aliases sid, Ftype and
            // Name as carriers_list, but without section columns.
            DataTable idrimata_list = new DataTable();
            // Keeps only rows whose Fname is non-empty, ordered by name; sid here is the
            // institution's own Spcode.
            string sqlStr = "SELECT f.Spcode as sid, f.Fname as Ftype, f.Name as Name, " +
                "f.Phone as Phone " +
                " FROM fdetails f WHERE f.Fname <> '' order by f.Name;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill, freeing sqlConn.
                cnvtr.FillFromReader(idrimata_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return idrimata_list;
        }// idrimata_list
        /* Function that retrieves and returns the departments for the selected institutions */
        public DataTable tmimata_list(int foreas)
        {
            // Columns Spcode and Name of each section.
            DataTable tmimata_list = new DataTable();
            // foreas is matched against Focode, so this returns the sections belonging to that
            // institution. For foreas 12 the text becomes WHERE Focode =12. An unknown code gives
            // an empty table, not an error.
            string sqlStr = "SELECT Spcode , Name FROM section " +
                "WHERE Focode =" + foreas + " order by Name;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // Same fill-and-close sequence as the other readers.
                cnvtr.FillFromReader(tmimata_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Wrapped with the shared message; InnerException carries the detail.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return tmimata_list;
        }// tmimata_list

        /* Function that retrieves and returns the lists of professions  */
        public DataTable profession_list()
        {
            // Returns every column of special.
            DataTable profession_list = new DataTable();
            // No filter and no ORDER BY; SQL_CACHE asks the server to keep the result in its query
            // cache.
            string sqlStr = "SELECT SQL_CACHE * FROM special; ";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed right after the fill.
                cnvtr.FillFromReader(profession_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return profession_list;
        }// profession_list

        /* Function that manipulates events.   */
        public void event_operations(string mode, int row, ArrayList data)
        {
            // Stays empty unless mode is insert or update.
            string sql = "";
            // data carries 8 values, in the same order for both modes: @p0 Pecode, @p1 Gecode, @p2
            // EDate, @p3 Pename, @p4 Gename, @p5 ETime, @p6 M01, @p7 Type.
            switch (mode)
            {
                case "insert":
                    // Spcode is given NULL rather than a placeholder; the rest comes from data.
                    sql = "INSERT INTO geto (`Spcode`, `Pecode`, " +
                        "`Gecode`, `EDate`, `Pename`, `Gename`, `ETime`, `M01`, `Type`)" +
                        "Values( NULL, @p0, @p1, @p2" +
                        ", @p3, @p4, @p5, @p6" +
                        ", @p7);";
                    break;
                case "update":
                    // Overwrites all eight columns of the geto row whose Spcode equals row.
                    sql = "UPDATE geto SET " +
                        "`Pecode`=@p0,  `Gecode`=@p1" +
                        ",  `EDate`=@p2,  `Pename`=@p3" +
                        ",  `Gename`=@p4,  `ETime`=@p5" +
                        ",  `M01`=@p6,  `Type`=@p7" +
                        " WHERE " + "Spcode=" + row;
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // Built after the switch, so both modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Values are bound as text, including EDate and ETime, which reach the server as
            // strings.
            AddParameters(cmd, data);
            try
            {
                // A row key that matches nothing changes nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new Exception("Could not Add Event. Error: "
                      + e.Message, e);

                throw err;
            }           
        }// event_operations

        public void section_operations(string mode, int row, ArrayList data)
        {
            // Stays empty unless mode matches one of the cases below.
            string sql = "";
            // Insert and update share one 13-value layout: @p0 Focode, @p1 Name, @p2 Address, @p3
            // Number, @p4 City, @p5 Zip, @p6 Area, @p7 Phone, @p8 Phone1, @p9 Site, @p10 Fax, @p11
            // Email, @p12 Memo. Area sits before Phone here but after Phone1 in foreas_operations,
            // so a list built for one cannot be passed to the other.
            switch (mode)
            {
                case "insert":
                    // Spcode is given NULL rather than a placeholder, so data starts at Focode.
                    sql = "INSERT INTO section (`Spcode`, `Focode`, `Name`, " +
                        "`Address`, `Number`, `City`, `Zip`, `Area`, `Phone`, `Phone1`, `Site`, " +
                    "`Fax`, `Email`, `Memo`  ) Values( NULL, @p0" +
                     ", @p1, @p2, @p3" +
                     ", @p4, @p5, @p6" +
                     ", @p7, @p8, @p9" +
                     ", @p10, @p11, @p12);";
                    break;
                case "update":
                    // Overwrites all 13 columns of the section whose Spcode equals row.
                    sql = "UPDATE section SET " +
                        "`Focode`=@p0, `Name`=@p1" +
                        ", `Address`=@p2, `Number`=@p3" +
                        ", `City`=@p4, `Zip`=@p5" +
                        ", `Area`=@p6, `Phone`=@p7" +
                        ", `Phone1`=@p8, `Site`=@p9" +
                        ", `Fax`=@p10, `Email`=@p11" +
                        ", `Memo`=@p12 WHERE " + "Spcode =" + 
                        row + ";";
                    break;
                case "delete":
                    // Deletes only the section row; unlike the institution delete it touches no
                    // related table, and data may be null.
                    sql = "DELETE from section where " +
                            "Spcode=" + row;
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // Built after the switch, so all modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Binds every value in data, even for delete, whose SQL uses none.
            AddParameters(cmd, data);

            try
            {
                // A key that matches no section changes nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with a fixed message and the original exception inside.
                Exception err = new
                    Exception("Could not Add Book. Error: " + e.Message, e);

                throw err;
            }
        }// section_operations

        /* Function that manipulates books.   */
        public void book_operations(string mode, int row, ArrayList data)
        {
            // Stays empty unless mode is insert or update.
            string sql = "";
            // data holds two values in both modes: @p0 Title and @p1 Author.
            switch (mode)
            {
                case "insert":
                    // Spcode is given NULL rather than a placeholder.
                    sql = "INSERT INTO books (`Spcode`, `Title`, `Author`) " +
                        "Values( NULL, @p0, @p1);";
                    break;
                case "update":
                    // Rewrites both fields of the book whose Spcode equals row.
                    sql = "UPDATE books SET " +
                        "Title=@p0, Author=@p1 WHERE " + 
                        "Spcode =" + row + " ;";
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // Built after the switch, so both modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Both values are bound as text.
            AddParameters(cmd, data);
            try
            {
                // An update whose row matches no book changes nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Could not Add Book. Error: " + e.Message, e);

                throw err;
            }
        }// book_operation

        /*  Function that retrieves and returns the names of all the authors   */
        public DataTable author_list()
        {
            // One row per distinct author, for an author pick list.
            DataTable author_list = new DataTable();
            // GROUP BY Author collapses each author's books into one row. Spcode is taken from one
            // of that author's books, chosen by the server, so it identifies a book, not the
            // author.
            string sqlStr = "SELECT SQL_CACHE Spcode, Author FROM books " +
                "group by Author " +
                "order by Author;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(author_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return author_list;
        }//  author_list

        /* Function that retrieves and returns all titles from selected authos*/
        public DataTable book_list(string author)
        {
            // Columns Spcode and Title of the matching books.
            DataTable book_list = new DataTable();
            // An exact match on Author, with titles sorted. The value travels as a parameter, not
            // inside the SQL text.
            string sqlStr = "SELECT Spcode, Title FROM books where " +
                "Author=@author order by Title;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                // A null author becomes an empty string, so it returns books whose Author is empty
                // rather than failing.
                cmd.Parameters.AddWithValue("@author", author ?? "");
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(book_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return book_list;
        }// book_list

        /* Function that retrieves a book to edit  */
        public DataTable book_edit(int row)
        {
            // Holds all columns of the requested book.
            DataTable book_edit = new DataTable();
            // Selects by Spcode, so the table has one row, or none when the key is unknown.
            string sqlStr = "SELECT * FROM books where " +
                "Spcode=" + row + ";";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(book_edit, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return book_edit;
        }// book_edit

        /* Function that retrieves the books */
        public DataTable books_list()
        {
            // All books with every column.
            DataTable book_list = new DataTable();
            // Sorted by Author only, so titles within one author come back in the server's order.
            string sqlStr = "SELECT SQL_CACHE * FROM books " +
                "order by Author;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed right after the fill.
                cnvtr.FillFromReader(book_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return book_list;
        }// books_list

        /*
         * Function that retrieves a list of the events
         */
        public DataTable events_list()
        {
            // Columns Spcode, Pecode, Pename, CDate, Gename and Type for every event.
            DataTable event_list = new DataTable();
            // CDate is EDate rendered as YYYY/MM/DD text. With no ORDER BY, rows arrive in the
            // server's order.
            string sqlStr = "SELECT " +
                "Spcode, Pecode, Pename, DATE_FORMAT(EDate, '%Y/%m/%d') as CDate, " +
                "Gename, Type " +
                "FROM geto;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(event_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return event_list;
        }// event_list

        /*  Function that returns the lists of the event types  */
        public DataTable event_type_list()
        {
            // Returns every column and row of gegotype.
            DataTable event_type_list = new DataTable();
            string sqlStr = "SELECT * FROM gegotype ;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(event_type_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των επαγγελμάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return event_type_list;
        }// event_type_list

        /*  Function that retrieves and returns the lists of address */
        public DataTable people_list()
        {
            // A single column of surnames.
            DataTable people_list = new DataTable();
            // Unlike contacts_list, this keeps empty surnames and repeats, so one entry per person
            // row is returned.
            string sqlStr = "SELECT SQL_CACHE Last from people " +
                "order by Last;";
            try
            {
                MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(people_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new
                    Exception("Could Retrieve the User List " + e.Message, e);
                throw err;
            }
            return people_list;
        }// people_list

        /*  Function that inserts, updates or deletes a person   */
        public void contact_operations(string mode, int row, ArrayList data)
        {
            // Stays empty unless mode matches one of the cases below.
            string sql = "";
            // Insert and update share one 48-value layout, @p0 to @p47. @p0 to @p8 are the Sp and
            // Ss codes from Spforeas to Sssection. @p9 Last, @p10 First, then address and contact
            // fields. @p21 Mem1, @p22 Thesi, @p23 to @p42 A1 to A20, @p43 to @p47 ALX01 to ALX05.
            switch (mode)
            {
                case "insert":
                    // Spcode is given NULL rather than a placeholder, so data starts at Spforeas.
                    sql = "INSERT INTO people(`Spcode`, `Spforeas`, `Spspecial`, `Sptitle`, `Spsist`, "+
                    "`Spsection`, `Ssforeas`, `Ssspecial`, `Sstitle`, `Sssection`, `Last`, `First`, `Address`, `Number`, `City`, `Area`, "+
                    "`Zip`, `Phone`, `Phone1`, `Mobile`, `Fax`, `Email`, `Mem1`, `Thesi`, `A1`, `A2`, `A3`, `A4`, `A5`, `A6`, `A7`, `A8`, "+
                    "`A9`, `A10`, `A11`, `A12`, `A13`, `A14`, `A15`, `A16`, `A17`, `A18`, `A19`, `A20`, `ALX01`, `ALX02`, `ALX03`, `ALX04`, `ALX05`) "+
                    "Values( NULL, @p0, @p1, @p2, @p3, @p4, " + 
                    "@p5, @p6, @p7, @p8, @p9, " + 
                    "@p10, @p11, @p12, @p13, @p14, " + 
                    "@p15, @p16, @p17, @p18, @p19, " + 
                    "@p20, @p21, @p22, @p23, @p24, " + 
                    "@p25, @p26, @p27, @p28, @p29, " + 
                    "@p30, @p31, @p32, @p33, @p34, " + 
                    "@p35, @p36, @p37, @p38, @p39, " + 
                    "@p40, @p41, @p42, @p43, @p44, " + 
                    "@p45, @p46, @p47);";
                    break;
                case "update":
                    // Overwrites all 48 columns of the person whose Spcode equals row, so every
                    // field must be supplied, unchanged ones included.
                    sql = "UPDATE people SET " +
                        "`Spforeas`=@p0,`Spspecial`=@p1" +
                        ",`Sptitle`=@p2, `Spsist`=@p3" +
                        ", `Spsection`=@p4,`Ssforeas`=@p5" +
                        ",`Ssspecial`=@p6,`Sstitle`=@p7" +
                        ",`Sssection`=@p8,`Last`=@p9" +
                        ",`First`=@p10,`Address`=@p11" +
                        ",`Number`=@p12,`City`=@p13" +
                        ",`Area`=@p14,`Zip`=@p15" +
                        ", `Phone`=@p16,`Phone1`=@p17" +
                        ",`Mobile`=@p18,`Fax`=@p19" +
                        ",`Email`=@p20,`Mem1`=@p21" +
                        ",`Thesi`=@p22,`A1`=@p23" +
                        ",`A2`=@p24,`A3`=@p25" +
                        ",`A4`=@p26,`A5`=@p27" +
                        ",`A6`=@p28,`A7`=@p29" +
                        ",`A8`=@p30,`A9`=@p31" +
                        ",`A10`=@p32,`A11`=@p33" +
                        ",`A12`=@p34,`A13`=@p35" +
                        ",`A14`=@p36,`A15`=@p37" +
                        ",`A16`=@p38,`A17`=@p39" +
                        ",`A18`=@p40,`A19`=@p41" +
                        ",`A20`=@p42,`ALX01`=@p43" +
                        ",`ALX02`=@p44,`ALX03`=@p45" +
                        ",`ALX04`=@p46,`ALX05`=@p47" +
                        " WHERE Spcode =" + row + ";";
                    break;
                case "delete":
                    // A multi-table delete. It removes the person together with matching rows in
                    // happen, book, lessons and gegon by Sppeople, and in geto by Pecode. gegon is
                    // joined twice under the aliases g and ge. The LEFT JOINs let the person be
                    // removed even with no related rows.
                    sql = "DELETE " +
                        "p.*, h.*, l.*, g.*, b.*, ge.*, gt.*  " +
                            "FROM " +
                        "people p " +
                            "LEFT JOIN happen h ON p.Spcode = h.Sppeople " +
                    		    "LEFT JOIN book b ON p.Spcode = b.Sppeople " +		
                            "LEFT JOIN lessons l ON p.Spcode = l.Sppeople " +
                            "LEFT JOIN gegon g ON p.Spcode = g.Sppeople " +
                            "LEFT JOIN gegon ge ON p.Spcode = ge.Sppeople " +
                            "LEFT JOIN geto gt ON p.Spcode = gt.Pecode " +
                            "WHERE p.Spcode=" + row;
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // Built after the switch, so all modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Binds every value in data, even for delete, whose SQL uses none.
            AddParameters(cmd, data);
            try
            {
                // A key that matches no person changes nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The mode text is placed into the message.
                Exception err = new Exception("Could not" + mode + 
                    "Book. Error: " + e.Message, e);
                
                throw err;
            }
        }// contact_operation

        /*  Function that retrieves and returns the person data   */
        public DataTable person_data(int row)
        {
            // Holds every column of one person.
            DataTable arr = new DataTable();
            // The key is written as a quoted literal, for example Spcode='42'; since row is an
            // int, only digits and a minus sign can appear there.
            string sqlStr = "SELECT * from people Where " +
                "Spcode='" + row + "';";
            // Unlike the list readers, the command is created before the try, so only execution
            // and filling are wrapped.
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // One row when the key exists, otherwise an empty table.
                cnvtr.FillFromReader(arr, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new
                    Exception("Could Retrieve the User List " + e.Message, e);
                throw err;
            }
            return arr;
        }// person_data

        /*  Function that retrieves and returns the names of the people   */
        public DataTable people_names()
        {
            // Columns Spcode and Name, the same Name shape as in contacts_list.
            DataTable arr = new DataTable();
            // Name is Last and First joined by one space. Rows with an empty or NULL Last are left
            // out.
            string sqlStr = "SELECT SQL_CACHE Spcode, CONCAT( Last, ' ', First) as Name from people " +
                "Where Last <> '' order by Last;";
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(arr, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new
                    Exception("Could Retrieve the User List " + e.Message, e);
                throw err;
            }
            return arr;
        }// people_names

        /* Function that retrieves and returns the lists of orders filtered   */
        public DataTable search_orders(string search_string)
        {
            // Holds the filtered orders with the columns listed below.
            DataTable arr = new DataTable();
            // Date is returned as YYYY/MM/DD text. ORDER BY Date resolves to this alias, and
            // because the text is zero-padded year first, sorting it gives date order.
            string sqlStr = "SELECT Spcode, Sppeople, " +
                "DATE_FORMAT(Date, '%Y/%m/%d') as  Date, " +
                "A6, A1, A3, A8, Sspeople, Sslessons, A16, A15, A13, Spforeas, Ssforeas, Sssection  from happen";
            // search_string must be a ready SQL condition and is inserted verbatim after WHERE,
            // e.g. "Sppeople = 7" yields happen WHERE Sppeople = 7 order by Date DESC. An empty
            // string returns all orders, and a null one throws when .Length is read.
            if (search_string.Length > 0)
            {
                sqlStr = sqlStr + " WHERE " + search_string + " order by Date DESC;";
            } 
            else
            {
                sqlStr += " order by Date Desc;";
            }
            // No parameters are bound here, so the condition can't use @p placeholders.
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(arr, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new
                    Exception("Could Retrieve the User List " + e.Message, e);
                throw err;
            }
            return arr;
        }// search_orders

        /*  Function that retrieves and returns the lists of address - filtered */
        public DataTable search_people(string search_string, ArrayList values)
        {
            // Every people column plus a computed Name.
            DataTable arr = new DataTable();
            // Name is Last and First joined by one space, added after all the table's own columns.
            string sqlStr = "SELECT *, CONCAT( Last, ' ', First) as Name  from people";
            // search_string is a raw condition placed after WHERE and may refer to @p0, @p1 and so
            // on, bound from values. For "Last LIKE @p0" with values {"K%"}, it returns people
            // whose surname starts with K, ordered by Last. An empty string returns everyone.
            if (search_string.Length > 0)
            {
                sqlStr = sqlStr + " WHERE " + search_string + " order by Last ASC;";
            }
            else
            {
                sqlStr += " order by Last ASC;";
            }
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            // A null values list binds nothing, which fits conditions without placeholders.
            AddParameters(cmd, values);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(arr, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new
                    Exception("Could Retrieve the User List " + e.Message, e);
                throw err;
            }
            return arr;
        }//  search_people

        /*  Function that retrieves and returns the lists of address - filtered */
        public DataTable xtra_people_search(string search_string, ArrayList values)
        {
            // Builds exactly the same query and binding as search_people.
            DataTable arr = new DataTable();
            // Every people column plus Name, Last and First joined by one space.
            string sqlStr = "SELECT *, CONCAT( Last, ' ', First) as Name  from people";
            // The same rule as search_people: a raw condition after WHERE, with @p placeholders
            // filled from values. An empty string returns all people by surname.
            if (search_string.Length > 0)
            {
                sqlStr = sqlStr + " WHERE " + search_string + " order by Last ASC;";
            }
            else
            {
                sqlStr += " order by Last ASC;";
            }
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            // A null values list binds nothing.
            AddParameters(cmd, values);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(arr, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the driver message appended.
                Exception err = new
                    Exception("Could Retrieve the User List " + e.Message, e);
                throw err;
            }
            return arr;
        }//  xtra_people_search

        // Function that manipulates a lesson   */
        public void lesson_operations(string mode, string lesson_name, int person_id, int lesson_id)
        {
            // Stays empty unless mode matches one of the cases below.
            string sql = "";
            // Each mode reads a different argument. insert uses person_id and lesson_name, update
            // uses lesson_id and lesson_name, delete uses only lesson_id, and add uses only
            // lesson_name.
            switch (mode)
            {
                case "insert":
                    // Links a lesson to a person. person_id is written as a quoted literal, e.g.
                    // '7'; the name is a parameter.
                    sql = "INSERT INTO lessons(`Spcode`, `Sppeople`, `NAME`) " +
                        "Values( NULL,'" + person_id + "', @lesson_name);";
                    break;
                case "update":
                    // Renames the lesson row whose Spcode equals lesson_id.
                    sql = "UPDATE lessons SET " +
                        "`NAME`=@lesson_name WHERE " +
                        "Spcode =" + lesson_id + ";";
                    break;
                case "delete":
                    // Removes one lesson row by Spcode.
                    sql = "DELETE from lessons WHERE " + 
                        "Spcode=" + lesson_id + ";";
                    break;
                case "add":
                    // Writes to lessoncateg, not lessons, with an empty Code. Neither person_id
                    // nor lesson_id is used.
                    sql = "INSERT INTO lessoncateg(`Spcode`, `Name`, `Code`) " +
                        "Values( NULL, @lesson_name, '')";
                    break;
                default:
                    MessageBox.Show("ERRRORRRRRRRRRRR");
                    break;
            }
            // Built after the switch, so all modes share the same binding.
            MySqlCommand cmd = new MySqlCommand(sql, this.sqlConn);
            // Bound for every mode, and a null name becomes an empty string.
            cmd.Parameters.AddWithValue("@lesson_name", lesson_name ?? "");
            try
            {
                // A key that matches no lesson changes nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Rethrown with a fixed message and the original exception inside.
                Exception err = new
                    Exception("Could not Add Book. Error: " + e.Message, e); 
                
                throw err;
            }
        }// lesson_operations
        
        /*  Function that retrieves and returns the list of all lessons */
        public DataTable lessons_list()
        {
            // One row per distinct lesson name across all people.
            DataTable lesson_list = new DataTable();
            // GROUP BY Name merges duplicates. Spcode comes from one of the grouped rows, chosen
            // by the server, so it points at one person's lesson, not at a shared lesson.
            string sqlStr = "SELECT SQL_CACHE Spcode, NAME FROM lessons group by Name order by Name";
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(lesson_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των μαθημάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return lesson_list;
        }// lessons_list

        /*  Function that retrieves and returns the lesson that corresponds to specific user   */
        public DataTable get_lesson(int lesson_id)
        {
            // Holds every lesson row of one person.
            DataTable lesson_list = new DataTable();
            // The argument is matched against Sppeople, not Spcode, so this returns all lessons of
            // the person with that code, possibly several rows or none.
            string sqlStr = "SELECT * FROM lessons WHERE Sppeople =" + lesson_id;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(lesson_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των μαθημάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return lesson_list;
        }// get_lesson

        /*  Function that retrieves and returns the event that corresponds to the specified event */
        public DataTable get_event(int event_id)
        {
            // Holds all columns of one event.
            DataTable event_list = new DataTable();
            // Matches the event's own Spcode, so the result has one row or none.
            string sqlStr = "SELECT * FROM geto WHERE Spcode =" + event_id;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(event_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των γεγονότων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return event_list;
        }// get_event

        /*  Function that retrieves and returns the data of a specified institution    */
        public DataTable get_institution(int inst_number)
        {
            // Holds all columns of one institution.
            DataTable institution_list = new DataTable();
            // Matches fdetails.Spcode, the same key foreas_operations updates, so the table has
            // one row or none.
            string sqlStr = "SELECT * FROM fdetails WHERE Spcode =" + inst_number;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(institution_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return institution_list;
        }// get_institution

         /*  Function that retrieves and returns the data of a specific section   */
        public DataTable section_data(int row_id)
        {
            // Holds all columns of one section.
            DataTable section_list = new DataTable();
            // Matches the section's Spcode, the same key section_operations uses for update and
            // delete.
            string sqlStr = "SELECT * FROM section WHERE Spcode =" + row_id;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(section_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των τμημάτων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return section_list;
        }// section_data

        /*  Function that retrieves and returns the events that correspond to a specified person   */
        public DataTable get_events(int person_id)
        {
            // Holds every event of one person.
            DataTable events_list = new DataTable();
            // Matches Pecode, the person link that event_operations writes from @p0, so it can
            // return many rows.
            string sqlStr = "SELECT * FROM geto WHERE Pecode =" + person_id;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(events_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);

                throw err;
            }
            return events_list;
        }// get_events

        /*  Function that retrieves and returns the orders that correspond to a specified person   */
        public DataTable get_orders(int person_id)
        {
            // Holds every order of one person.
            DataTable orders_list = new DataTable();
            // Returns all happen columns plus cDate, the Date as YYYY/MM/DD text, so callers get
            // both the raw value and a display form. Rows are those whose Sppeople equals
            // person_id.
            string sqlStr = "SELECT *, DATE_FORMAT(Date, '%Y/%m/%d') as cDate FROM happen " + 
                "WHERE Sppeople =" + person_id;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(orders_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception kept inside.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return orders_list;
        }// get_orders

        /*  Function that retrieves and returns the data from an specific order  */
        public DataTable get_order(int order_number)
        {
            // Holds all columns of one order.
            DataTable order_list = new DataTable();
            // Matches the order's Spcode, the key order_operations uses for update and delete, so
            // one row or none.
            string sqlStr = "SELECT * FROM happen " +
                "WHERE Spcode =" + order_number;
            MySqlCommand cmd = new MySqlCommand(sqlStr, this.sqlConn);
            try
            {
                // Retrieve data in a reader
                MySqlDataReader reader = cmd.ExecuteReader();

                // convert it to a dataSet
                DataReaderAdapter cnvtr = new DataReaderAdapter();
                // The reader is closed after the fill.
                cnvtr.FillFromReader(order_list, reader);

                // must now close the reader
                reader.Close();
            }
            catch (Exception e)
            {
                // Rethrown with the original exception as InnerException.
                Exception err = new
                    Exception("Η ανάκτηση των φορέων ήταν αδύνατη. Στοιχεία σφάλματος: "
                    + e.Message, e);
                throw err;
            }
            return order_list;
        }// get_order

    }
}
