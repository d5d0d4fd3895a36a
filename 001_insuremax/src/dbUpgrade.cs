using Android.Content;

namespace insuremax
{
    /// <summary>
    /// Creates the app's tables when they are missing: the preferences and the downloaded lead searches
    /// with their leads.
    /// </summary>
    public static class dbUpgrade
    {
        public static void UpgradeDB(Context c)
        {
            logic.db.sqldb.ExecSQL("CREATE TABLE IF NOT EXISTS preferences (pref_key TEXT PRIMARY KEY, pref_value TEXT)");
            logic.db.sqldb.ExecSQL("CREATE TABLE IF NOT EXISTS lead_search (_id INTEGER PRIMARY KEY AUTOINCREMENT, search_term TEXT)");
            logic.db.sqldb.ExecSQL("CREATE TABLE IF NOT EXISTS leads (_id INTEGER PRIMARY KEY AUTOINCREMENT, search_id INTEGER, name TEXT, mobile TEXT, address TEXT)");
        }
    }
}
