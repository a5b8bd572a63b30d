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
            SiteDataItem data = new SiteDataItem { SiteName1 = "North Tower", SiteName2 = "South Mast", distance = "5", frequency = "5500", bandwidth = "40 MHz", fadeMargin = "10", calcRSSI = "-59.2" };
            VHT11AX row0 = VHTTableAdapter.createVhtac(0, "BPSK");
            row0.BackColor = "#8ACDFF";
            VHT11AX row1 = VHTTableAdapter.createVhtac(1, "QPSK");
            row1.BackColor = "#FFFFFF";
            List<VHT11AX> rows = new List<VHT11AX> { row0, row1 };
            string path = Path.GetTempFileName();

            PdfGenerator.GeneratePDF(data, rows, path);

            string page = Encoding.ASCII.GetString(new PdfReader(path).GetPageContent(1));
            Assert.Contains("North Tower", page);
            Assert.Contains("South Mast", page);
            foreach (VHT11AX row in rows)
            {
                Assert.Contains("(" + row.ModName + ")", page);
            }
            File.Delete(path);
        }
    }
}
