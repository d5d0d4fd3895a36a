/*
 * Writes a list of leads to a file under logic.sharePath and returns that file's path. pdfLeads
 * writes a landscape Letter PDF with iTextSharp, and excelLeads writes an xlsx sheet with
 * SwiftExcel. Both create the folder when it is missing and build the file name from the request
 * text. Both put a title and today's date above a five-column table: serial number, name, mobile,
 * address, and the request repeated on every row, with rows numbered from 1. pdfLeads lets
 * exceptions reach the caller, while excelLeads catches any exception and returns an empty string
 * instead.
 */
using Android.Content;
using Android.Provider;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.IO;
using SwiftExcel;
using Android.Media;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Gms.Common;
using PrileTo;
using Android.Util;

namespace insuremax
{
    class ReportClass
    {
        /// <summary>
        /// request must not be null because it is trimmed. "Car Insurance" gives the name
        /// "pdf-car-insurance-report.pdf", and FileMode.Create overwrites any earlier file with
        /// that name.
        /// </summary>
        public static string pdfLeads(List<LeadsList> plist, string request)
        {
            if (!Directory.Exists(logic.sharePath))
            {
                Directory.CreateDirectory(logic.sharePath);
            }
            // With a single argument, Path.Combine returns the concatenated string unchanged, so
            // the "/" in the literal is the real separator.
            string outputPath = Path.Combine(logic.sharePath + "/pdf-" + request.Trim().ToLower().Replace(" ", "-") + "-report.pdf");
            // Rotating Letter gives a landscape page 792 points wide. After the 20-point margins,
            // 752 points remain for content.
            Document doc = new Document(iTextSharp.text.PageSize.Letter.Rotate(), 20, 20, 20, 20);

            // The writer must be attached before doc.Open, so that content added later streams
            // into the file.
            PdfWriter.GetInstance(doc, new FileStream(outputPath, FileMode.Create));
            iTextSharp.text.Font headerFont = new iTextSharp.text.Font(iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.COURIER_BOLD, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED), 16, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            iTextSharp.text.Font simpleFont = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12);
            doc.Open();
            Paragraph pHeader = new Paragraph(request + " Report", headerFont);


            //Create PdfTable object
            PdfPTable pdfHead = new PdfPTable(5);
            // LockedWidth fixes the table at 700 points, which fits inside the 752 points of
            // usable width.
            pdfHead.TotalWidth = 700f;
            pdfHead.LockedWidth = true;

            //Row 1
            PdfPCell cell = new PdfPCell(new Phrase(pHeader));
            // The title cell spans all five columns, so it fills its row on its own.
            cell.Colspan = 5;
            cell.FixedHeight = 30f;
            cell.BorderWidth = 1;
            cell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            pdfHead.AddCell(cell);

            //Row 2

            PdfPCell header = new PdfPCell(new Phrase(new Paragraph("Dated: " + DateTime.Today.ToString("dddd, dd MMMM yyyy"))));
            header.Colspan = 5;
            header.Border = 0;
            header.FixedHeight = 30f;
            pdfHead.AddCell(header);

            doc.Add(pdfHead);
            iTextSharp.text.Font tableFont = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10);

            //Create PdfTable object
            PdfPTable pdfTable = new PdfPTable(5);
            pdfTable.TotalWidth = 700f;
            // The first row, the column titles, repeats at the top of each page when the table
            // breaks across pages.
            pdfTable.HeaderRows = 1;
            pdfTable.LockedWidth = true;
            // These are relative widths that sum to 145. Of the 700 points, S.No. gets about 24
            // and Address about 241.
            float[] widths = new float[] { 5f, 30f, 40f, 50f, 20f };
            pdfTable.SetWidths(widths);

            //Row 1
            pdfTable.AddCell(new PdfPCell(new Phrase("S.No.", tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 1, BorderWidthLeft = 0, BorderWidthRight = 0, NoWrap = true, Padding = 5f });
            pdfTable.AddCell(new PdfPCell(new Phrase("Name", tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 1, BorderWidthLeft = 0, BorderWidthRight = 0, NoWrap = false, Padding = 5f });
            pdfTable.AddCell(new PdfPCell(new Phrase("Mobile", tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 1, BorderWidthLeft = 0, BorderWidthRight = 0, NoWrap = false, Padding = 5f });
            pdfTable.AddCell(new PdfPCell(new Phrase("Address", tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 1, BorderWidthLeft = 0, BorderWidthRight = 0, NoWrap = false, Padding = 5f });
            pdfTable.AddCell(new PdfPCell(new Phrase("Search", tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_RIGHT, BorderWidth = 1, BorderWidthLeft = 0, BorderWidthRight = 0, NoWrap = false, Padding = 5f });


            // The serial number goes up once per lead. An empty list produces a table with the
            // column titles and no data rows.
            int count = 1;
            foreach (LeadsList l in plist)
            {
                pdfTable.AddCell(new PdfPCell(new Phrase(count.ToString(), tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 0, NoWrap = true, Padding = 5f });
                pdfTable.AddCell(new PdfPCell(new Phrase(l.name, tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 0, NoWrap = false, Padding = 5f });
                pdfTable.AddCell(new PdfPCell(new Phrase(l.mobile, tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 0, NoWrap = false, Padding = 5f });
                pdfTable.AddCell(new PdfPCell(new Phrase(l.address, tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_LEFT, BorderWidth = 0, NoWrap = false, Padding = 5f });
                pdfTable.AddCell(new PdfPCell(new Phrase(request, tableFont)) { HorizontalAlignment = PdfPCell.ALIGN_RIGHT, BorderWidth = 0, NoWrap = false, Padding = 5f });
                count++;
            }
            doc.Add(pdfTable);
            // Closing the document finishes the PDF before its path is returned.
            doc.Close();
            return outputPath;
        }
        /// <summary>
        /// The default request "" gives the file name "excel--report.xlsx". A null request makes
        /// Trim throw inside the try, and the method returns "".
        /// </summary>
        public static string excelLeads(List<LeadsList> plist, String request = "")
        {
            try
            {
                if (!Directory.Exists(logic.sharePath))
                {
                    Directory.CreateDirectory(logic.sharePath);
                }
                string outputPath = Path.Combine(logic.sharePath + "/excel-" + request.Trim().ToLower().Replace(" ", "-") + "-report.xlsx");

                string worksheetName = request + " Report";
                Sheet sheet1 = new Sheet() { Name = worksheetName };
                string[] headers = { "S.No.", "Name", "Mobile", "Address", "Search" };

                // Disposal at the end of the using block completes the workbook before the path is
                // returned.
                using (ExcelWriter writer = new ExcelWriter(outputPath, sheet1))
                {
                    // Write takes the value, then the column, then the row, both counting from 1.
                    // The title goes in column 1 of row 1 and the date in column 1 of row 3.
                    writer.Write(worksheetName, 1, 1);
                    writer.Write("Dated: " + DateTime.Today.ToString("dddd, dd MMMM yyyy"), 1, 3);

                    for (int i = 0; i < headers.Length; i++)
                    {
                        // Column titles fill columns 1 to 5 of row 5.
                        writer.Write(headers[i], (i + 1), 5);
                    }

                    int count = 1;
                    foreach (LeadsList l in plist)
                    {
                        // Lead n goes on row n + 5, so the first lead lands on row 6, right below
                        // the titles.
                        writer.Write((count).ToString(), 1, count + 5);
                        writer.Write(l.name, 2, count + 5);
                        writer.Write(l.mobile, 3, count + 5);
                        writer.Write(l.address, 4, count + 5);
                        writer.Write(request, 5, count + 5);
                        count++;
                    }
                }
                return outputPath;
            }
            catch (Exception) { return ""; }
        }
    }
}
