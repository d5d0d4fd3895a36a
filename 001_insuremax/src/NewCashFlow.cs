using System.Collections.Generic;

namespace insuremax
{
    /// <summary>
    /// The commission calculator's tables: DataGriedView1 holds one row per year and cohort, DataGriedView2 the yearly summary.
    /// </summary>
    public static class NewCashFlow
    {
        public static List<string[]> DataGriedView1 = new List<string[]>();
        public static List<string[]> DataGriedView2 = new List<string[]>();
    }
}
