/*
 * Holds one row of the rate table: createTable fills every value for one MCS index, and
 * CreateResultsTable reads them back to print a row. Rates and signal levels are doubles, the two
 * throughput figures are stored as preformatted text, and the PDF reads BackColor as the supported
 * flag.
 */
using System;

namespace LorvoRo
{
    class VHT11AX  
    {
        private int modIndex;
        private string modName;
        private double dataRate;
        private double minRSSI;
        private double expRSSI;
        private double expThpt;
        private double intfThpt;
        private double powerDiff;
        private double fadeMargin;
        private double sMargin;
        private string backColor;
        private string foreColor;

        public  int ModIndex
        {
            get
            {
                return modIndex;
            }
            set
            {
                modIndex = value;

            }
        }
        /// <summary>
        /// The getter appends the index, so ModName "QPSK" with ModIndex 2 reads back as "QPSK-2";
        /// setting ModName from its own getter would add the suffix twice.
        /// </summary>
        public string ModName
        {
            get
            {
                return modName+"-"+modIndex;
            }
            set
            {
                modName = value;
            }
        }
        public double DataRate
        {
            get
            {
                return dataRate;
            }
            set
            {
                dataRate = value;
            }
        }
        public double MinRSSI
        {
            get
            {
                return minRSSI;
            }
            set
            {
                minRSSI = value;
            }
        }
        public double ExpRSSI
        {
            get
            {
                return expRSSI;
            }
            set
            {
                expRSSI = value;
            }
        }

        /// <summary>
        /// Already formatted to one decimal by createTable, so the PDF prints them as they are.
        /// </summary>
        public String ExpThpt { get; set; }

        public String InterferanceThpt { get; set; }

        public double FadeMargin
        {
            get
            {
                return fadeMargin;
            }
            set
            {
                fadeMargin = value;
            }
        }

        public double PowerDiff
        {
            get
            {
                return powerDiff;
            }
            set
            {
                powerDiff = value;
            }
        }

        
        /// <summary>
        /// Received level minus this MCS's sensitivity, in dB; compared with FadeMargin to choose
        /// the colours.
        /// </summary>
        public double SMargin 
        {
            get
            {
                return sMargin;
            }
            set
            {
                sMargin = value;
            }
        }
        

        /// <summary>
        /// Hex colour string; CreateResultsTable only checks whether it contains 8ACDFF.
        /// </summary>
        public string BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }

        public string ForeColor
        {
            get{
                return foreColor;
            }

            set{
                foreColor = value;
            }
        }
    }
}
