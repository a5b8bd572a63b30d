/*
 * Writes the 40 MHz report for the shared test link to a temporary file and checks that page one
 * names both sites and every modulation row.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using iTextSharp.text.pdf;
using Xunit;

namespace LorvoRo
{
    public class PdfGeneratorTests
    {
        [Fact]
        public void ReportHoldsBothSitesAndEveryRow()
        {
            SiteDataItem data = VHTTableAdapterTests.Link();
            List<VHT11AX> rows = VHTTableAdapter.createTable(data, 40);
            string path = Path.GetTempFileName();

            PdfGenerator.GeneratePDF(data, rows, path);

            string page = Encoding.ASCII.GetString(new PdfReader(path).GetPageContent(1));
            Assert.Contains("North Tower", page);
            Assert.Contains("South Mast", page);
            foreach (VHT11AX row in rows)
            {
                // PDF content streams hold text as parenthesised literal strings, so each row name
                // is searched for in that form.
                Assert.Contains("(" + row.ModName + ")", page);
            }
            File.Delete(path);
        }
    }
}
