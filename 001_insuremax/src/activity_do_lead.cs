/*
 * Builds a year-by-year commission projection for insurance policies sold over several years,
 * using fixed inputs set when the activity starts. OnCreate records screen metrics, fills the
 * static text inputs and calls Cal. Cal expands every policy into one detail row per policy year,
 * via writeoutput, into NewCashFlow.DetailRows. Do_Summary_By_Year then folds those rows into one
 * row per calendar year in NewCashFlow.YearSummary, formats the numbers through IC, appends a
 * grand-total row and stores that total in TotlIn. Cal clears both lists first, so a repeated call
 * rebuilds them rather than appending to them.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Java.Lang;
using Android.Support.V7.App;
using Math = System.Math;

namespace insuremax
{
    [Activity(Label = "activity_do_lead")]
    public class activity_do_lead : AppCompatActivity
    {
        int ImageID;
        private string pdfFileName = "";
        private string FILENAME;
        private int disp_height, disp_width, height;
        string Bpage;
        ProgressDialog myPd_ring;
        int pixels;

        string Code1;
        ImageView btn_share, btn_back, btn_whats;
        string FinalCode;
        string Fcode;
        string JOUR;

        string Ncode;
        string NewDealerCode;
        string NewHTML;
        string Oldcode;
        string Pime;
        string Pnom;
        int res_h, res_w, res_width;
        string Readcode;
        Bitmap src1;
        int w_factor, width;

        public static int pageNumber = 0;

        /// <summary>
        /// Grand total of the three commission columns across all summary rows, set at the end of
        /// Do_Summary_By_Year.
        /// </summary>
        public static int TotlIn = 0;

        /// <summary>
        /// Inputs kept as text and parsed in Cal: three commission percentages (first year, years
        /// two and three, later years), policy term, number of selling years, premium per unit,
        /// units per year and growth rate, which may carry "%" or spaces.
        /// </summary>
        public static string txtCommRate1 = "", txtCommRate2 = "", txtCommRate4 = "", txtPolicyTerm = "", txtNoOfYear = "", txtPremiumPP = "", txtPPYear = "", txtGrothRate = "";

        public static string FileName = "";

        ProgressBar loadingProgressBar, loadingTitle;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var dm = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(dm);
            disp_height = dm.HeightPixels;
            disp_width = dm.WidthPixels;
            var dp = dm.Density;
            res_h = disp_height;
            res_w = disp_width;
            var dp1 = disp_width;
            // Width in density-independent units; for example 1080 px at density 3 gives 360.
            res_width = (int)(dp1 / dp);
            // Width scaled so that a 1080-pixel screen gives 1000; a 720-pixel screen gives 720000
            // / 1080 = 666 after integer division.
            w_factor = (dp1 * 1000) / 1080;

            // Cal reads these strings, so they must be set before it runs.
            txtCommRate1 = "25";
            txtCommRate2 = "7.5";
            txtCommRate4 = "5";
            txtPolicyTerm = "15";
            txtNoOfYear = "10";
            txtPremiumPP = "15000";
            txtPPYear = "25";
            txtGrothRate = "0";
            Cal();
        }

        #region Sixth Year

        private void Cal()
        {
            NewCashFlow.DetailRows.Clear();
            NewCashFlow.YearSummary.Clear();

            double CommOnPremFirstYear;
            double CommOnPremSecYear;
            double CommOnPremRenYear;
            int NumOfPaymentYear, PolTerm, j;
            int PPY;
            double CurrentYear, CurrentYearCost;
            double GrowPercentage;
            int PremiumRenewAmountCalculated;
            int year = System.DateTime.Today.Year;

            CommOnPremFirstYear = System.Convert.ToDouble(txtCommRate1);
            CommOnPremSecYear = System.Convert.ToDouble(txtCommRate2);
            CommOnPremRenYear = System.Convert.ToDouble(txtCommRate4);

            PolTerm = System.Convert.ToInt32(txtPolicyTerm);
            int No_of_Year = System.Convert.ToInt32(txtNoOfYear);
            CurrentYear = System.Convert.ToDouble(txtPremiumPP);
            PPY = System.Convert.ToInt32(txtPPYear);
            CurrentYearCost = CurrentYear * System.Convert.ToDouble(txtPPYear);
            NumOfPaymentYear = 1;
            // Starts one year back because the loop adds NumOfPaymentYear (1) before first use, so
            // the first policy begins in the current year.
            int Year_name = year - 1;

            // "10%" or "10 %" becomes 0.10; the default "0" means no growth.
            GrowPercentage = System.Convert.ToDouble(txtGrothRate.Replace("%", "").Replace(" ", "")) / 100;
            j = 0;

            // One outer pass per selling year, with each pass starting a new policy one calendar
            // year later; j counts passes to compound the growth.
            while (No_of_Year > 0)
            {
                No_of_Year = No_of_Year - 1;

                Year_name = Year_name + NumOfPaymentYear;

                var PremiumLastY = (int)Math.Round(System.Convert.ToDouble(txtPPYear));

                // Units compound per pass: 25 units at 10% give round(27.5) = 28 in the second
                // pass and round(30.25) = 30 in the third (Math.Round rounds halves to even).
                PremiumLastY = (int)(Math.Round(PremiumLastY * (Math.Pow(1 + GrowPercentage, j))));
                j++;

                PremiumRenewAmountCalculated = PremiumLastY;

                // Annual premium; with the defaults 15000 × 25 = 375000, which gives commissions
                // of 93750, 28125 and 18750 below.
                CurrentYearCost = System.Convert.ToDouble(txtPremiumPP) * PremiumRenewAmountCalculated;

                var YearOfPayment = Math.Round(CurrentYearCost * CommOnPremFirstYear / 100);

                var YearOfPaymentBonus = Math.Round(CurrentYearCost * CommOnPremSecYear / 100);

                var YearOfPaymentBonus2 = Math.Round(CurrentYearCost * CommOnPremRenYear / 100);

                var NumOfPaymentYear2 = PolTerm;
                var currentYear2 = Year_name;
                int i = 1;

                // One row per year of the policy term, where the rate depends on policy year i:
                // the first-year rate in year one, the second rate in years two and three, and the
                // renewal rate from year four on. With the defaults one policy earns 93750 + 2 ×
                // 28125 + 12 × 18750 = 375000 over 15 years.
                while (NumOfPaymentYear2 > 0)
                {
                    NumOfPaymentYear2 = NumOfPaymentYear2 - 1;

                    if (i == 1)
                    {
                        writeoutput(currentYear2, CurrentYearCost, YearOfPayment, 0, 0, PremiumRenewAmountCalculated);
                    }
                    else
                    {
                        if (i > 3)
                        {
                            writeoutput(currentYear2, CurrentYearCost, 0, 0, YearOfPaymentBonus2, PremiumRenewAmountCalculated);
                        }
                        else
                        {
                            writeoutput(currentYear2, CurrentYearCost, 0, YearOfPaymentBonus, 0, PremiumRenewAmountCalculated);
                        }
                    }

                    currentYear2 = currentYear2 + 1;
                    i = i + 1;
                }

                NumOfPaymentYear = 1;
            }

            Do_Summary_By_Year(NewCashFlow.DetailRows, NewCashFlow.YearSummary);

            // Logs each summary row as its columns joined by "|".
            for (int b = 0; b < NewCashFlow.YearSummary.Count; b++)
            {
                Android.Util.Log.Debug("XXXX" + NewCashFlow.YearSummary[b][0], NewCashFlow.YearSummary[b][0] + "|" + NewCashFlow.YearSummary[b][1] + "|" + NewCashFlow.YearSummary[b][2] + "|" + NewCashFlow.YearSummary[b][3] + "|" + NewCashFlow.YearSummary[b][4] + "|" + NewCashFlow.YearSummary[b][5] + "|" + NewCashFlow.YearSummary[b][6]);
            }
        }


        /// <summary>
        /// Reads detail rows in the column order writeoutput produces and adds summary rows to
        /// arrayList2. The first loop finds the lowest and highest year. Its starting bounds of
        /// 2213 and 1950 mean an empty list leaves year1 above year2, so no yearly rows are written
        /// and only the total row is added.
        /// </summary>
        private void Do_Summary_By_Year(List<string[]> aggnodes, List<string[]> arrayList2)
        {

            int c0 = 0; // counter
            int year1 = 2213;// year minimum
            int year2 = 1950; //year maximum
            for (int i = 0; i < aggnodes.Count; i++)
            {
                var values = aggnodes[i];
                if (Integer.ParseInt(values[0]) < year1)
                {
                    year1 = Integer.ParseInt(values[0]);
                }

                if (Integer.ParseInt(values[0]) > year2)
                {
                    year2 = Integer.ParseInt(values[0]);
                }

            }

            // Every calendar year from the lowest to the highest gets a row, including years with
            // no matching detail rows, which come out as zeros. With the defaults this spans the
            // current year through 23 years later, giving 24 rows.
            while (year1 <= year2)
            {
                var current1 = 0;
                var current2 = 0;
                var current3 = 0;
                var current4 = 0;
                var current5 = 0; // premium

                for (int a = 0; a < aggnodes.Count; a++)
                {
                    var current = aggnodes[a];
                    // c0 stays 0, so rows are matched on their year column.
                    if (current[c0].Equals(year1.ToString()))
                    {
                        current5 = (current5 + Integer.ParseInt(current[1]));
                        current1 = current1 + Integer.ParseInt(current[2]);
                        current2 = current2 + Integer.ParseInt(current[3]);
                        current3 = current3 + Integer.ParseInt(current[4]);
                        current4 = current4 + Integer.ParseInt(current[5]);
                    }

                    c0 = 0;


                }
                // Columns: year, premium total, first-year, second-rate and renewal commission,
                // units total, then the sum of the three commissions. In the second year with the
                // defaults that sum is 93750 + 28125 = 121875, shown as "1,21,875".
                string[] strray = { year1.ToString(), IC(current5.ToString()), IC(current1.ToString()), IC(current2.ToString()), IC(current3.ToString()), IC(current4.ToString()), IC((current1 + current2 + current3).ToString()) };
                arrayList2.Add(strray);

                year1 = year1 + 1;
                c0 = 0;
            }

            int f = 0; // counter

            // Strips the commas IC added before parsing; only column 6 feeds f, so with the
            // defaults f = 10 × 375000 = 3750000.
            for (int n = 0; n < arrayList2.Count; n++)
            {
                var current1 = Integer.ParseInt(arrayList2[n][1].Replace(",", ""));
                var current2 = Integer.ParseInt(arrayList2[n][2].Replace(",", ""));
                var current3 = Integer.ParseInt(arrayList2[n][3].Replace(",", ""));
                var current4 = Integer.ParseInt(arrayList2[n][4].Replace(",", ""));
                var current5 = Integer.ParseInt(arrayList2[n][5].Replace(",", ""));
                f = f + Integer.ParseInt(arrayList2[n][6].Replace(",", ""));
            }

            var y = Integer.ValueOf(txtNoOfYear).IntValue();

            TotlIn = f;


            // Blank middle cells keep the total row at the same seven columns as the yearly rows;
            // the label takes its year count from txtNoOfYear.
            string[] strray2 = { "Total Earning In " + y.ToString() + " Year Working","","","","","", IC(f.ToString()) };

            arrayList2.Add(strray2);

        }

        /// <summary>
        /// Columns are year, premium, first-year commission, second-rate commission, renewal
        /// commission and units. The doubles are rounded first so their strings have no decimal
        /// part and Do_Summary_By_Year can parse them as integers.
        /// </summary>
        private void writeoutput(int i, double d, double d2, double d3, double d4, int i2)
        {
            NewCashFlow.DetailRows.Add(new string[] { i.ToString(), Math.Round(d).ToString(), Math.Round(d2).ToString(), Math.Round(d3).ToString(), Math.Round(d4).ToString(), i2.ToString() });
        }
        /// <summary>
        /// Groups a digit string as the last three digits, then pairs to the left: "3750000"
        /// becomes "37,50,000". A leading "-" is removed before grouping and put back in front.
        /// Strings of up to three digits pass through unchanged, and the patterns cover up to 12
        /// digits. Any exception returns "0".
        /// </summary>
        private string IC(string str2)
        {
            string val1;

            string[] arra = null;
            string str1 = str2;
            string negetive = "-";
            try
            {
                if (str1.Contains("."))
                {
                    val1 = "." + arra[1];
                    str1 = str1.Split("[.]")[0];
                }
                else
                {
                    val1 = "";
                }

                if (str1.Contains("-"))
                {
                    str1 = str1.Replace("-", "");
                }
                else
                {
                    negetive = "";
                }


                string temp = "";




                if (str1.Length == 0)
                {
                    temp = str1;
                }

                if (str1.Length == 1)
                {
                    temp = str1;
                }

                if (str1.Length == 2)
                {
                    temp = str1;
                }

                if (str1.Length == 3)
                {
                    temp = str1;
                }

                if (str1.Length == 4)
                {
                    temp = str1.Substring(0, 1) + "," + str1.Substring(1, 3);
                }

                if (str1.Length == 5)
                {
                    temp = str1.Substring(0, 2) + "," + str1.Substring(2, 3);
                }

                if (str1.Length == 6)
                {
                    temp = str1.Substring(0, 1) + "," + str1.Substring(1, 2) + "," + str1.Substring(3, 3);
                }

                if (str1.Length == 7)
                {
                    temp = str1.Substring(0, 2) + "," + str1.Substring(2, 2) + "," + str1.Substring(4, 3);
                }

                if (str1.Length == 8)
                {
                    temp = str1.Substring(0, 1) + "," + str1.Substring(1, 2) + "," + str1.Substring(3, 2) + "," + str1.Substring(5, 3);
                }

                if (str1.Length == 9)
                {
                    temp = str1.Substring(0, 2) + "," + str1.Substring(2, 2) + "," + str1.Substring(4, 2) + "," + str1.Substring(6, 3);
                }

                if (str1.Length == 10)
                {
                    temp = str1.Substring(0, 1) + "," + str1.Substring(1, 2) + "," + str1.Substring(3, 2) + "," + str1.Substring(5, 2) + "," + str1.Substring(7, 3);
                }

                if (str1.Length == 11)
                {
                    temp = str1.Substring(0, 2) + "," + str1.Substring(2, 2) + "," + str1.Substring(4, 2) + "," + str1.Substring(6, 2) + "," + str1.Substring(8, 3);
                }

                if (str1.Length == 12)
                {
                    temp = str1.Substring(0, 1) + "," + str1.Substring(1, 2) + "," + str1.Substring(3, 2) + "," + str1.Substring(5, 2) + "," + str1.Substring(7, 2) + "," + str1.Substring(9, 3);
                }
                return (negetive + temp + val1);


            }
            catch (System.Exception)
            {
                return "0";
            }
        }

        #endregion

    }
}
