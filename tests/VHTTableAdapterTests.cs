/*
 * Checks VHTTableAdapter.createTable against one fixed link: the RSSI written back into the site
 * data, the ten rows with their colors, how rate and sensitivity change with bandwidth, and that
 * unparsable input throws FormatException.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace LorvoRo
{
    public class VHTTableAdapterTests
    {
        /// <summary>
        /// Shared fixture that PdfGeneratorTests also uses; every numeric field is text, just as
        /// the form supplies it.
        /// </summary>
        internal static SiteDataItem Link()
        {
            return new SiteDataItem
            {
                SiteName1 = "North Tower", TxPowerSite1 = "20", AntennaGain1 = "23", CableLoss1 = "1",
                SiteName2 = "South Mast", TxPowerSite2 = "18", AntennaGain2 = "23", CableLoss2 = "1",
                distance = "5", frequency = "5500", bandwidth = "40 MHz", fadeMargin = "10", interferance = "10"
            };
        }

        [Fact]
        public void CalculatesRssiAndHighlightsRowsThatKeepTheFadeMargin()
        {
            SiteDataItem data = Link();

            List<VHT11AX> rows = VHTTableAdapter.createTable(data, 40);

            Assert.Equal("-59.2", data.calcRSSI);
            Assert.Equal(10, rows.Count);
            Assert.Equal("BPSK-0", rows[0].ModName);
            Assert.Equal(13.5, rows[0].DataRate);
            Assert.Equal(-79, rows[0].MinRSSI);
            // Margin is RSSI minus the row's sensitivity: -59.2 - (-79) = 19.8 dB.
            Assert.Equal(19.8, rows[0].SMargin);
            Assert.Equal("8.8", rows[0].ExpThpt);
            Assert.Equal("7.9", rows[0].InterferanceThpt);
            Assert.Equal("#8ACDFF", rows[0].BackColor);
            // Rows 0 to 3 carry the highlight color, while rows from 4 on are white with gray
            // text; this split marks where the fade margin stops being kept.
            Assert.Equal("#8ACDFF", rows[3].BackColor);
            Assert.Equal("#FFFFFF", rows[4].BackColor);
            Assert.Equal("#797979", rows[4].ForeColor);
            Assert.Equal("#FFFFFF", rows[9].BackColor);
        }

        [Fact]
        public void RatesAndSensitivityFollowTheBandwidth()
        {
            List<VHT11AX> at20 = VHTTableAdapter.createTable(Link(), 20);
            List<VHT11AX> at80 = VHTTableAdapter.createTable(Link(), 80);

            Assert.Equal(6.5, at20[0].DataRate);
            Assert.Equal(-82, at20[0].MinRSSI);
            // Index 9 is the last of the ten rows, and at 80 MHz it needs -51 dBm, against -82 dBm
            // for row 0 at 20 MHz.
            Assert.Equal(86.7, at20[9].DataRate);
            Assert.Equal(390, at80[9].DataRate);
            Assert.Equal(-51, at80[9].MinRSSI);
        }

        [Fact]
        public void EmptyDistanceThrowsFormatException()
        {
            SiteDataItem data = Link();
            data.distance = "";

            // An empty distance fails numeric parsing, and MainWindow catches this exception to
            // show its message box.
            Assert.Throws<FormatException>(() => VHTTableAdapter.createTable(data, 40));
        }
    }
}
