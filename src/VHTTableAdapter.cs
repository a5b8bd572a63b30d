/*
 * Turns the site inputs into ten rows, one per MCS 0 to 9. createTable computes one link budget,
 * then for each MCS scales rate and sensitivity to the bandwidth and flags whether the margin
 * covers the fade margin. The lookup arrays are indexed in parallel by MCS.
 */
using System;
using System.Collections.Generic;

namespace LorvoRo
{
    class VHTTableAdapter
    {
        // 802.11ac MCS 0 to 9: modulation, bits per subcarrier, coding rate and minimum sensitivity (dBm) at 20 MHz
        static readonly string[] modulations = { "BPSK", "QPSK", "QPSK", "16QAM", "16QAM", "64QAM", "64QAM", "64QAM", "256QAM", "256QAM" };
        static readonly int[] bitsPerSubcarrier = { 1, 2, 2, 4, 4, 6, 6, 6, 8, 8 };
        static readonly double[] codingRates = { 1 / 2.0, 1 / 2.0, 3 / 4.0, 1 / 2.0, 3 / 4.0, 2 / 3.0, 3 / 4.0, 5 / 6.0, 3 / 4.0, 5 / 6.0 };
        static readonly double[] minRSSI20 = { -82, -79, -77, -74, -70, -66, -65, -64, -59, -57 };
        // data subcarriers at 20, 40, 80 and 160 MHz
        static readonly int[] dataSubcarriers = { 52, 108, 234, 468 };

        public static VHT11AX createVhtac(int index, string modName)
        {
            return new VHT11AX{ ModIndex =index, ModName = modName};
        }

        public static List<VHT11AX> createTable(SiteDataItem data, int bandwidth)
        {
            // Free-space path loss in dB with km and MHz: 10 km at 5800 MHz gives 20 + 75.27 +
            // 32.44 = 127.71. Non-numeric input makes double.Parse throw.
            double pathLoss = 20 * Math.Log10(double.Parse(data.distance)) + 20 * Math.Log10(double.Parse(data.frequency)) + 32.44;
            // Weaker transmit power plus both gains minus both cable losses and path loss, rounded
            // to 0.1: 20 + 23 + 23 - 1 - 1 - 127.71 = -63.71, stored as -63.7.
            double rssi = Math.Round(Math.Min(double.Parse(data.TxPowerSite1), double.Parse(data.TxPowerSite2))
                + double.Parse(data.AntennaGain1) + double.Parse(data.AntennaGain2)
                - double.Parse(data.CableLoss1) - double.Parse(data.CableLoss2) - pathLoss, 1);
            double fadeMargin = double.Parse(data.fadeMargin);
            double interferance = double.Parse(data.interferance);
            data.calcRSSI = rssi.ToString();

            // each doubling of the bandwidth past 20 MHz
            int doublings = (int)Math.Round(Math.Log(bandwidth / 20.0, 2));
            List<VHT11AX> list = new List<VHT11AX>();
            for (int i = 0; i < modulations.Length; i++)
            {
                VHT11AX vht = createVhtac(i, modulations[i]);
                // doublings is 0 to 3 for 20, 40, 80 or 160 MHz and picks the subcarrier count; a
                // bandwidth rounding outside 0 to 3 throws IndexOutOfRangeException. MCS 9 at 80
                // MHz: 234 * 8 * 5/6 / 4 = 390.
                vht.DataRate = Math.Round(dataSubcarriers[doublings] * bitsPerSubcarrier[i] * codingRates[i] / 4, 1);
                // Sensitivity rises 3 dB per doubling: MCS 0 at 80 MHz needs -82 + 6 = -76 dBm.
                vht.MinRSSI = minRSSI20[i] + 3 * doublings;
                vht.ExpRSSI = rssi;
                vht.SMargin = Math.Round(rssi - vht.MinRSSI, 1);
                vht.FadeMargin = fadeMargin;
                // With RSSI -63.7, MCS 0 at 20 MHz has margin 18.3, so a fade margin of 10
                // highlights the row.
                bool keepsFadeMargin = vht.SMargin >= fadeMargin;
                vht.BackColor = keepsFadeMargin ? "#8ACDFF" : "#FFFFFF";
                vht.ForeColor = keepsFadeMargin ? "#000000" : "#797979";
                double expThpt = vht.DataRate * 0.65;
                vht.ExpThpt = expThpt.ToString("F1");
                // 390 * 0.65 = 253.5, and 20 percent interference leaves 202.8.
                vht.InterferanceThpt = (expThpt * (100 - interferance) / 100).ToString("F1");
                list.Add(vht);
            }
            return list;
        }
    }
}
