/*
 * Checks the lead screens against rows written straight into the app database: StartWithLeads can
 * insert one search with two leads, OpenLeadsView walks from the search list into that search's
 * leads, and the export tests take the report path from the viewer intent through Viewer and
 * PathOf and read the file with iTextSharp or ClosedXML. Only the import test waits on downloads,
 * with 60-second timeouts.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidHost;
using insuremax;
using Xunit;

namespace InsureMax.Tests
{
    /// <summary>Downloaded leads, their reports, and the import screen.</summary>
    public class LeadsTests : Phone
    {
        /// <summary>Starts the app, then puts one search with two leads in its database, as the lead extractor would.</summary>
        static void StartWithLeads(bool withLeads = true)
        {
            StartToRegistration();
            if (!withLeads) return;
            logic.db.sqldb.ExecSQL("INSERT INTO lead_search (search_term) VALUES (?)", new Java.Lang.Object[] { "Motor Insurance" });
            // MAX(_id) ties each lead to the search just inserted; the tests expect that search to
            // get _id 1.
            foreach (var (name, mobile, address) in new[] { ("Anil Shah", "9000000101", "12 MG Road, Pune"), ("Beena Rao", "9000000102", "4 Lake View, Mysuru") })
                logic.db.sqldb.ExecSQL("INSERT INTO leads (search_id, name, mobile, address) VALUES ((SELECT MAX(_id) FROM lead_search), ?, ?, ?)", new Java.Lang.Object[] { name, mobile, address });
        }

        static ListView List => Device.View<ListView>("lvObject");

        static string Row(int i, string id) => List.GetRowView(i).FindViewById<TextView>(Device.ResourceId("Id", id)).Text;

        /// <summary>
        /// Needs StartWithLeads(true): it waits for exactly one search row, taps it, then waits
        /// until both leads are listed.
        /// </summary>
        static void OpenLeadsView()
        {
            Device.Start(new Intent(Device.AppContext, typeof(activity_leads_list)));
            Assert.True(Device.WaitFor(() => List.RowCount == 1));
            Device.Item("lvObject", 0);
            Assert.IsType<activity_leads_view>(Device.Top);
            Assert.True(Device.WaitFor(() => List.RowCount == 2));
        }

        /// <summary>
        /// Gives the last sent intent of this MIME type, or null if none arrives within the wait,
        /// which then fails the test in PathOf.
        /// </summary>
        static Intent Viewer(string mime) => Device.WaitFor(() => Device.Sent.Any(i => i.Type == mime)) ? Device.Sent.Last(i => i.Type == mime) : null;

        static string PathOf(Intent viewer)
        {
            Assert.Equal(Intent.ActionView, viewer.Action);
            Assert.Equal(ActivityFlags.GrantReadUriPermission, viewer.Flags);
            Assert.StartsWith("content://com.zalrovia.insuremax.fileprovider/", viewer.Data.ToString());
            return System.Uri.UnescapeDataString(viewer.Data.ToString().Substring("content://com.zalrovia.insuremax.fileprovider/root".Length));
        }

        [Fact]
        public void Lead_search_opens_its_leads()
        {
            StartWithLeads();
            Device.Start(new Intent(Device.AppContext, typeof(activity_leads_list)));
            Assert.True(Device.WaitFor(() => List.RowCount == 1));
            // The row shows the search term, "2 leads" and the search id in cb_alias; tapping it
            // passes that id as lead_id, and the leads come back in the order inserted.
            Assert.Equal("Motor Insurance", Row(0, "txtSearch"));
            Assert.Equal("2 leads", Row(0, "txtCount"));
            Assert.Equal(ViewStates.Gone, Device.View<TextView>("noData").Visibility);
            Assert.Equal("1", Row(0, "cb_alias"));

            Device.Item("lvObject", 0);
            Assert.True(Device.WaitFor(() => List.RowCount == 2));
            Assert.Equal("1", Device.Top.Intent.GetStringExtra("lead_id"));
            Assert.Equal(new[] { "Anil Shah", "Beena Rao" }, new[] { Row(0, "txtName"), Row(1, "txtName") });
            Assert.Equal("4 Lake View, Mysuru", Row(1, "txtAddress"));
        }

        [Fact]
        public void Pdf_report_holds_the_leads_and_opens_in_a_viewer()
        {
            StartWithLeads();
            OpenLeadsView();
            Device.Menu("mo_email");

            string pdf = PathOf(Viewer("application/pdf"));
            Assert.EndsWith("/pdf-motor-insurance-report.pdf", pdf);
            var reader = new iTextSharp.text.pdf.PdfReader(pdf);
            // Collects every string drawn with Tj on page 1, joined by "|", so each lead's cells
            // must be drawn one after another in column order to match; Latin1 maps each content
            // byte to one character.
            string text = string.Concat(Regex.Matches(Encoding.Latin1.GetString(reader.GetPageContent(1)), @"\((.*?)\)\s*Tj").Select(m => m.Groups[1].Value + "|"));
            Assert.Contains("Motor Insurance Report|", text);
            Assert.Contains("1|Anil Shah|9000000101|12 MG Road, Pune|Motor Insurance|", text);
            Assert.Contains("2|Beena Rao|9000000102|4 Lake View, Mysuru|Motor Insurance|", text);
        }

        [Fact]
        public void Excel_report_holds_the_leads_and_opens_in_a_viewer()
        {
            StartWithLeads();
            OpenLeadsView();
            Device.Menu("mo_help");

            string xlsx = PathOf(Viewer("application/vnd.ms-excel"));
            using var book = new ClosedXML.Excel.XLWorkbook(xlsx);
            var sheet = book.Worksheet(1);
            // The sheet is named after the report title; row 5 holds the headers, rows 6 and 7 the
            // leads, and an empty row 8 shows nothing more was written.
            Assert.Equal("Motor Insurance Report", sheet.Name);
            Assert.Equal(new[] { "S.No.", "Name", "Mobile", "Address", "Search" }, Enumerable.Range(1, 5).Select(c => sheet.Cell(5, c).GetString()));
            Assert.Equal(new[] { "2", "Beena Rao", "9000000102", "4 Lake View, Mysuru", "Motor Insurance" }, Enumerable.Range(1, 5).Select(c => sheet.Cell(7, c).GetString()));
            Assert.True(sheet.Cell(8, 1).IsEmpty());
        }

        [Fact]
        public void No_leads_means_nothing_to_list_or_export()
        {
            StartWithLeads(withLeads: false);
            Device.Start(new Intent(Device.AppContext, typeof(activity_leads_list)));
            // With no leads the list shows noData; the leads view for search id 7 does the same,
            // and exporting then only shows a snackbar and sends no intent.
            Assert.True(Device.WaitFor(() => Device.View<TextView>("noData").Visibility == ViewStates.Visible));
            Assert.Equal(0, List.RowCount);

            Device.Start(new Intent(Device.AppContext, typeof(activity_leads_view)).PutExtra("lead_id", "7"));
            Assert.True(Device.WaitFor(() => Device.View<TextView>("noData").Visibility == ViewStates.Visible));
            Device.Menu("mo_email");
            Assert.Equal("No leads found to export", Device.Events("snackbar").Last().text);
            Assert.Empty(Device.Sent);
        }

        [Fact]
        public void Import_flags_a_newer_category_until_it_is_fetched()
        {
            StartWithLeads(withLeads: false);
            Device.Start(new Intent(Device.AppContext, typeof(activity_leads_list)));
            Device.Menu("mo_new");
            Assert.IsType<activity_import>(Device.Top);
            Assert.True(Device.WaitFor(() => List.RowCount == 3, 60000));
            Assert.Equal("Festival Greetings", Row(1, "txtHeading"));
            Assert.Equal(new[] { "Up to date", "Update available", "Up to date" }, Enumerable.Range(0, 3).Select(i => Row(i, "txtStatus")));

            // Fetching the flagged category turns its status to Up to date, writes its entries to
            // 2.txt under logic.importpath and its version to version.txt.
            Device.Item("lvObject", 1);
            Assert.True(Device.WaitFor(() => Row(1, "txtStatus") == "Up to date", 60000));
            Assert.Contains("Diwali", File.ReadAllText(logic.importpath + "2.txt"));
            Assert.Contains("17.06.15", File.ReadAllText(logic.importpath + "version.txt"));
        }
    }
}
