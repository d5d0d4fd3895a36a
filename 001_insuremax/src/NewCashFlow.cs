using System.Collections.Generic;

namespace insuremax
{
    /// <summary>
    /// The commission calculator's tables: DetailRows holds one row per year and cohort, YearSummary one row per year and the total.
    /// </summary>
    public static class NewCashFlow
    {
        public static List<string[]> DetailRows = new List<string[]>();
        public static List<string[]> YearSummary = new List<string[]>();
    }
}
