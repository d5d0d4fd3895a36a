/*
 * Opens a client database read-only and turns its rows into client lists and per-client bundles.
 * The constructor that takes a context opens the file through SelectDatabase, and both query
 * methods then run on the shared sqldb handle, so they depend on that open having worked. Errors
 * are not thrown to callers: each method catches them, stores the text in sqldb_message and
 * returns whatever it has built. Callers should check Message and DatabaseAvailable, and
 * sqldb_query keeps the last SQL text that was run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Android.Database;
using Android.Database.Sqlite;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Java.Lang;
using Android.OS;



namespace insuremax
{
    public class Database
    {
        /// <summary>
        /// Null until SelectDatabase opens the file; getClientList, getClient and CloseDatabase all
        /// work through this one handle.
        /// </summary>
        public SQLiteDatabase sqldb;

        public string sqldb_name = "licmdb.s3db";
        public string sqldb_query;
        public string sqldb_message;

        public bool sqldb_available;

        /// <summary>
        /// Leaves sqldb null, so SelectDatabase must run before either query method; otherwise
        /// their calls fail inside the catch and only set Message.
        /// </summary>
        public Database()
        {
            sqldb_message = "";
            sqldb_available = false;
        }

        public Database(Android.Content.Context c)
        {
            try
            {
                sqldb_message = "";
                sqldb_available = false;
                // Only SQLiteException is caught here, because SelectDatabase already catches
                // every exception thrown by the open itself.
                SelectDatabase(c);
            }
            catch (SQLiteException ex)
            {
                sqldb_message = ex.Message;
            }
        }

        public bool DatabaseAvailable
        {
            get { return sqldb_available; }
            set { sqldb_available = value; }
        }

        public string Message
        {
            get { return sqldb_message; }
            set { sqldb_message = value; }
        }

        public void SelectDatabase(Android.Content.Context c)
        {
            // The file is looked up under logic.pathBMA, so that path must be set before the
            // database is opened.
            string path = System.IO.Path.Combine(logic.pathBMA, sqldb_name);
            // When the file is missing, nothing is opened and no message is recorded: sqldb keeps
            // its old value and DatabaseAvailable is not set.
            if (File.Exists(path))
            {
                sqldb_message = "";
                try
                {
                    // Set after the open call, so it stays false when OpenDatabase throws.
                    sqldb = SQLiteDatabase.OpenDatabase(path, null, DatabaseOpenFlags.OpenReadonly);
                    DatabaseAvailable = File.Exists(path);
                }
                catch (System.Exception ex)
                {
                    sqldb_message = ex.Message;
                }
            }
        }

        public void CloseDatabase()
        {
            // Guards against a handle that was never opened and against one that is already
            // closed, so repeated calls do nothing.
            if (sqldb != null && sqldb.IsOpen == true)
            {
                sqldb.Close();
            }
        }

        /// <summary>
        /// Builds one clientList per client row, limited to this month's birthdays or anniversaries
        /// for those two request texts; any other request text returns every client.
        /// </summary>
        public List<clientList> getClientList(string request, Bundle filter = null)
        {
            List<clientList> item = new List<clientList>();

            try
            {
                string _where = "";


                DateTime today = DateTime.Now;

                var firstDayOfThisMonth = new DateTime(today.Year, today.Month, 1);
                var dateToday = today.ToString("yyyy-MM-dd");

                DateTime lastDayOfThisMonth = firstDayOfThisMonth.AddMonths(1).AddDays(-1);

                var firstDayNextMOnth = firstDayOfThisMonth.AddMonths(1);
                var lastDayNextMOnth = firstDayNextMOnth.AddDays(-1);

                // bDEnd is the last day of this month, not of next month. In March, AddMonths(1)
                // gives the first of April and AddDays(-1) steps back to the last of March, so
                // both bounds format as '03'.
                var bDstart = firstDayOfThisMonth;
                var bDEnd = lastDayNextMOnth;


                var firstDayNextMOnth1 = firstDayOfThisMonth.AddMonths(1);
                var lastDayNextMOnth1 = firstDayNextMOnth1.AddDays(-1);

                var anniStart = firstDayOfThisMonth;
                var anniEnd = firstDayNextMOnth1.AddDays(-1);

                if (request == "Birthday List")
                {

                    // Months are compared as two-digit text, which orders correctly because the
                    // values are zero-padded. A date SQLite cannot parse makes strftime return
                    // NULL, so that row is left out.
                    _where = " WHERE (strftime('%m', c.dob_a) BETWEEN '" + bDstart.ToString("MM") + "' AND '" + bDEnd.ToString("MM") + "') ";
                }


                if (request == "Anniversary List")
                {
                    _where = " WHERE (strftime('%m', c.mar_date) BETWEEN '" + anniStart.ToString("MM") + "' AND '" + anniEnd.ToString("MM") + "') ";
                }

                // The LEFT JOIN keeps clients with no policies, whose policy comes back null.
                // Grouping by family and person code gives one row per client, with all of its
                // policy numbers joined by ', '.
                sqldb_query = "SELECT c._id, c.name, c.mobileno, c.email, c.sex, c.familycode, c.perscode, c.dob_a, c.mar_date, " +
                                       " GROUP_CONCAT(p.policy_no, ', ') AS policy " +
                                       " FROM client c " +
                                              " LEFT JOIN policies p ON (c.familycode = p.familycode AND c.perscode = p.perscode) " + _where +
                                       " GROUP BY c.familycode, c.perscode ORDER BY c.name";



                ICursor cr = sqldb.RawQuery(sqldb_query, null);
                // On an empty result the cursor is already after the last row, so the loop body
                // never runs and the list comes back empty.
                cr.MoveToFirst();

                while (!cr.IsAfterLast)
                {
                    item.Add(new clientList
                    {
                        clientid = cr.GetInt(cr.GetColumnIndex("_id")),
                        Name = cr.GetString(cr.GetColumnIndex("name")),
                        familycode = cr.GetString(cr.GetColumnIndex("familycode")),
                        perscode = cr.GetString(cr.GetColumnIndex("perscode")),
                        mobileno = cr.GetString(cr.GetColumnIndex("mobileno")),
                        email = cr.GetString(cr.GetColumnIndex("email")),
                        sex = cr.GetString(cr.GetColumnIndex("sex")),
                        policy = cr.GetString(cr.GetColumnIndex("policy")),
                        DOB = cr.GetString(cr.GetColumnIndex("dob_a")),
                        DOW = cr.GetString(cr.GetColumnIndex("mar_date")),
                    });

                    cr.MoveToNext();
                }
                cr.Close();
            }
            catch (System.Exception ex)
            {
                // A failure partway through the read returns the rows gathered so far, with the
                // error left in Message.
                sqldb_message = ex.Message;
            }
            return item;
        }

        /// <summary>
        /// Returns the first matching client row as strings keyed by column name; if no row matches
        /// or the query fails, the bundle comes back empty.
        /// </summary>
        public Bundle getClient(string clientid)
        {
            Bundle b = new Bundle();
            try
            {
                sqldb_query = "SELECT * FROM client WHERE _id = ?";
                // The id is bound as a parameter rather than concatenated into the SQL, and a null
                // id is sent as an empty string.
                ICursor cr = sqldb.RawQuery(sqldb_query, new string[] { clientid ?? "" });

                if (cr.Count > 0)
                {
                    cr.MoveToFirst();
                    b.PutString("name", cr.GetString(cr.GetColumnIndex("name")));
                    b.PutString("familycode", cr.GetString(cr.GetColumnIndex("familycode")));
                    b.PutString("perscode", cr.GetString(cr.GetColumnIndex("perscode")));
                    b.PutString("mobileno", cr.GetString(cr.GetColumnIndex("mobileno")));
                    b.PutString("email", cr.GetString(cr.GetColumnIndex("email")));
                    b.PutString("sex", cr.GetString(cr.GetColumnIndex("sex")));
                    b.PutString("address", cr.GetString(cr.GetColumnIndex("address")));
                    b.PutString("street", cr.GetString(cr.GetColumnIndex("street")));
                    b.PutString("city", cr.GetString(cr.GetColumnIndex("city")));
                    b.PutString("state", cr.GetString(cr.GetColumnIndex("state")));
                    b.PutString("dob_a", cr.GetString(cr.GetColumnIndex("dob_a")));
                    b.PutString("dob_r", cr.GetString(cr.GetColumnIndex("dob_r")));
                    b.PutString("mar_date", cr.GetString(cr.GetColumnIndex("mar_date")));
                }

                cr.Close();
            }

            catch (System.Exception ex)
            {
                sqldb_message = ex.Message;
            }

            return b;
        }


    }

}
