/*
 * Carries form inputs as strings: fields ending in 1 or 2 belong to each site, the rest to the
 * link. createTable parses the numeric ones with double.Parse and writes calcRSSI back, and the
 * PDF prints them with units appended.
 */
using System;

namespace LorvoRo
{
    class SiteDataItem
    {
        public String ModelName1 { get; set;}
        public string SiteName1 { get; set; }
        public string AntennaGain1 { get; set; }

        public string TxPowerSite1 { get; set; }

        public string CableLoss1 { get; set; }

        public string SiteGPS1 { get; set; }

        public String ModelName2 { get; set; }
        public string SiteName2 { get; set; }
        public string AntennaGain2 { get; set; }

        public string TxPowerSite2 { get; set; }

        public string CableLoss2 { get; set; }

        public string SiteGPS2 { get; set; }

        public string distance { get; set; }
        public string frequency { get; set; }
        public string bandwidth { get; set; }
        public string fadeMargin { get; set; }
        /// <summary>
        /// Percentage createTable takes off practical throughput.
        /// </summary>
        public string interferance { get; set; }

        public string calcRSSI { get; set; }

        
    }
}
