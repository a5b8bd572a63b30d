/*
 * Fills the channel and bandwidth lists at startup. Either button then builds a SiteDataItem from
 * the form, has VHTTableAdapter compute the RSSI and modulation rows, and shows them. Export
 * reuses that calculation and writes a PDF only when the input parses and a file is chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Win32;

namespace LorvoRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // 5 GHz channels 36-64 and 100-144 every 4th, then 149-165
            for (int channel = 36; channel <= 165; channel += channel == 64 ? 36 : channel == 144 ? 5 : 4)
            {
                // Center frequency is 5000 + 5 × channel, so channel 36 gives 5180 MHz and 165
                // gives 5825 MHz; the step jumps 64→100 and 144→149, and the loop stops at 169.
                int mhz = 5000 + 5 * channel;
                Frequency.Items.Add(new FreqBandwidth("Channel " + channel + " (" + mhz + " MHz)", mhz));
            }
            foreach (int mhz in new[] { 20, 40, 80, 160 })
            {
                Bandwidth.Items.Add(new FreqBandwidth(mhz + " MHz", mhz));
            }
            // Selecting the first entries keeps SelectedItem non-null, since Calculate casts and
            // dereferences both selections without checking.
            Frequency.SelectedIndex = 0;
            Bandwidth.SelectedIndex = 0;
        }

        private void Calculate_Click(object sender, RoutedEventArgs e)
        {
            Calculate(out _);
        }

        private void ExportPdf_Click(object sender, RoutedEventArgs e)
        {
            // A null list means the input failed to parse and the user has already seen a message,
            // so no save dialog opens.
            List<VHT11AX> rows = Calculate(out SiteDataItem data);
            if (rows == null)
            {
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog { Filter = "PDF files (*.pdf)|*.pdf", DefaultExt = ".pdf" };
            if (dialog.ShowDialog() == true)
            {
                PdfGenerator.GeneratePDF(data, rows, dialog.FileName);
            }
        }

        private List<VHT11AX> Calculate(out SiteDataItem data)
        {
            // The out value is assigned before the try, so callers get it even when parsing fails;
            // frequency holds the MHz number and bandwidth the item's display text.
            data = new SiteDataItem
            {
                SiteName1 = SiteName1.Text, ModelName1 = ModelName1.Text, AntennaGain1 = AntennaGain1.Text,
                CableLoss1 = CableLoss1.Text, TxPowerSite1 = TxPowerSite1.Text, SiteGPS1 = SiteGPS1.Text,
                SiteName2 = SiteName2.Text, ModelName2 = ModelName2.Text, AntennaGain2 = AntennaGain2.Text,
                CableLoss2 = CableLoss2.Text, TxPowerSite2 = TxPowerSite2.Text, SiteGPS2 = SiteGPS2.Text,
                distance = Distance.Text, fadeMargin = FadeMargin.Text, interferance = Interferance.Text,
                frequency = ((FreqBandwidth)Frequency.SelectedItem).getFrequencyValue().ToString(),
                bandwidth = Bandwidth.SelectedItem.ToString()
            };
            try
            {
                List<VHT11AX> rows = VHTTableAdapter.createTable(data, ((FreqBandwidth)Bandwidth.SelectedItem).getValue());
                // calcRSSI is read only after createTable, which writes it back into data.
                CalcRSSI.Content = data.calcRSSI + " dBm";
                Results.ItemsSource = rows;
                return rows;
            }
            catch (FormatException)
            {
                MessageBox.Show("Please enter numbers in the numeric fields (antenna gain, cable loss, transmit power, distance, fade margin and interference).", "LorvoRo");
                return null;
            }
        }
    }
}
