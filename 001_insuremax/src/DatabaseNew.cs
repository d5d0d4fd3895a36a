using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;

namespace insuremax
{
    /// <summary>
    /// The app's own SQLite database in its data folder: preferences and downloaded leads.
    /// </summary>
    public class DatabaseNew
    {
        public SQLiteDatabase sqldb;
        public string sqldb_name = "insuremax.db";

        /// <summary>
        /// Opens the database, creating it when missing, and sets logic.db.
        /// </summary>
        public static void OpenDatabse(Context c)
        {
            string folder = Path.Combine(c.ApplicationInfo.DataDir, "databases");
            Directory.CreateDirectory(folder);
            DatabaseNew db = new DatabaseNew();
            db.sqldb = SQLiteDatabase.OpenOrCreateDatabase(Path.Combine(folder, db.sqldb_name), null);
            logic.db = db;
        }

        public void writePrefString(string key, string value)
        {
            sqldb.ExecSQL("INSERT OR REPLACE INTO preferences (pref_key, pref_value) VALUES (?, ?)", new Java.Lang.Object[] { key, value });
        }

        /// <summary>
        /// An empty string when the key has no value.
        /// </summary>
        public string readPrefString(string key)
        {
            ICursor cr = sqldb.RawQuery("SELECT pref_value FROM preferences WHERE pref_key = ?", new string[] { key });
            string value = cr.MoveToFirst() ? cr.GetString(0) : null;
            cr.Close();
            return value ?? string.Empty;
        }

        public void writePrefBool(string key, bool value)
        {
            writePrefString(key, value ? "true" : "false");
        }

        public bool readPrefBool(string key)
        {
            return readPrefString(key) == "true";
        }

        /// <summary>
        /// One entry per lead search, with how many leads it holds.
        /// </summary>
        public List<Leads> getSearch()
        {
            List<Leads> item = new List<Leads>();
            ICursor cr = sqldb.RawQuery("SELECT s._id, s.search_term, COUNT(l._id) AS total FROM lead_search s LEFT JOIN leads l ON l.search_id = s._id GROUP BY s._id, s.search_term ORDER BY s._id DESC", null);
            cr.MoveToFirst();
            while (!cr.IsAfterLast)
            {
                item.Add(new Leads { id = cr.GetString(0), search_term = cr.GetString(1), total = cr.GetInt(2) });
                cr.MoveToNext();
            }
            cr.Close();
            return item;
        }

        /// <summary>
        /// The leads of one search, with its search term.
        /// </summary>
        public List<LeadsList> getLeads(string id)
        {
            List<LeadsList> item = new List<LeadsList>();
            ICursor cr = sqldb.RawQuery("SELECT l._id, l.name, l.mobile, l.address, s.search_term FROM leads l JOIN lead_search s ON s._id = l.search_id WHERE l.search_id = ? ORDER BY l._id", new string[] { id ?? "" });
            cr.MoveToFirst();
            while (!cr.IsAfterLast)
            {
                item.Add(new LeadsList { id = cr.GetString(0), name = cr.GetString(1), mobile = cr.GetString(2), address = cr.GetString(3), search_term = cr.GetString(4) });
                cr.MoveToNext();
            }
            cr.Close();
            return item;
        }
    }
}
