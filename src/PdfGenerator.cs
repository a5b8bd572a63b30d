/*
 * Writes a US Letter PDF report for a two-site link. GeneratePDF opens the path with
 * FileMode.Create, so an existing file there is overwritten. drawHeader paints the date, blue
 * rule, title, footer note and footer band at fixed canvas coordinates, and then the site table
 * and per-MCS results table are added in flow below a spacer. The cell helpers share the static
 * fonts and colours, so changing one restyles every cell using it. The site table prints calcRSSI,
 * which VHTTableAdapter.createTable fills in, so that call has to come first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Reflection;



namespace LorvoRo
{
    class PdfGenerator
    {
        /// <summary>
        /// Light grey fills label cells and non-highlighted result cells, bordergrey outlines every
        /// bordered cell, and textGrey colours the header date.
        /// </summary>
        static BaseColor grey =  new BaseColor(234, 234, 234);
        static BaseColor bordergrey = new BaseColor(179, 179, 179);
        static BaseColor textGrey = new BaseColor(121, 121, 121);
        static BaseColor white = BaseColor.White;
        /// <summary>
        /// Static initializers run once before first use, so these fonts are shared by every call;
        /// the 7-point pair serves all table text, white on the blue header cells.
        /// </summary>
        static Font arialBlack = FontFactory.GetFont("Arial", 7, BaseColor.Black);
        static Font arialWhite = FontFactory.GetFont("Arial", 7, BaseColor.White);
        static Font arialHeader = FontFactory.GetFont("Arial", 12, BaseColor.White);
        static Font arialFooter = FontFactory.GetFont("Arial", 8, new BaseColor(110,110,110));
        public static void GeneratePDF(SiteDataItem data, List<VHT11AX> list, string path )
        {
            // The stream goes to PdfWriter, and document.Close at the end writes out the finished
            // PDF.
            FileStream fs = new FileStream(path, FileMode.Create);
            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.Letter);
            // Letter is 612 by 792 points; with 20-point margins the content spans x 20 to 592,
            // the range drawHeader's absolute positions are laid out against.
            document.SetMargins(20, 20, 20, 20);
            PdfWriter writer = PdfWriter.GetInstance(document, fs);
            document.Open();
            // Must follow Open and precede the tables, because its trailing spacer table is what
            // pushes flowing content below the absolutely drawn title.
            drawHeader(document, writer,false, path);
            PdfPTable table = CreateSitesTable(data);
            table.TotalWidth = 570;
            DrawTable(document, 10, 5, table);
            DrawTable(document, 0, 0, CreateResultsTable(list));
            writer.Flush();
            document.Close();
        }

        /// <summary>
        /// Draws on the writer's direct content, which does not move the document's flow position,
        /// so the empty 40-point table at the end reserves the room. With addPage true it starts a
        /// new page first; GeneratePDF passes false, so the header lands on the page that is
        /// current at that point.
        /// </summary>
        private static void drawHeader(Document document, PdfWriter writer, Boolean addPage, String url)
        {
            if (addPage)
            {
                document.NewPage();
            }
            PdfContentByte canvas = writer.DirectContent;
            Font headerFont = FontFactory.GetFont("Arial", 8, textGrey);
            string reportDate = DateTime.Now.ToString("yyyy-MM-dd");
            Phrase headerPhrase = new Phrase("Report Generated on: "+reportDate, headerFont);
            // Y counts up from the page bottom, so 770 is near the top of the 792-point page; the
            // date is right-aligned 20 points inside the right margin.
            ColumnText.ShowTextAligned(canvas, Element.ALIGN_RIGHT, headerPhrase, document.Right - 20, 770, 0);
            // SaveState and RestoreState bracket the 2-point rule so its stroke colour and width
            // do not carry over to later drawing.
            canvas.SaveState();
            float lineY = 755;
            canvas.SetRgbColorStroke(30, 158, 255);
            canvas.SetLineWidth(2f);
            canvas.MoveTo(document.Left, lineY);
            canvas.LineTo(document.Right, lineY);
            canvas.Stroke();
            canvas.RestoreState();

            Font headerTitleFont = FontFactory.GetFont("Arial", 14, Font.BOLD, BaseColor.Black);
            Phrase headerTitlePhrase = new Phrase("Site-to-Site Link Performance Metrics",headerTitleFont);
            // Centred on the page midpoint, 306 points for Letter.
            ColumnText.ShowTextAligned(canvas, Element.ALIGN_CENTER, headerTitlePhrase, document.PageSize.Width / 2, 735, 0);

            Phrase footerPhrase = new Phrase("Note: The highlighted entries above indicate supported data rates with configured fade margin.",arialFooter);
            ColumnText.ShowTextAligned(canvas, Element.ALIGN_LEFT, footerPhrase, 25, 40, 0);

            Phrase footerPhrase1 = new Phrase("", arialFooter);
            Phrase footerPhrase2 = new Phrase("", arialFooter);

            canvas.SaveState();

            canvas.SetRgbColorFill(240, 240, 240);
            // Band from y 10 to 30 between the margins; restoring state afterwards keeps later
            // text from being filled light grey.
            canvas.Rectangle(document.Left, 10, document.Right - document.Left, 20);
            canvas.Fill();

            canvas.RestoreState();

            ColumnText.ShowTextAligned(canvas, Element.ALIGN_LEFT, footerPhrase1, 25, 15, 0);
            ColumnText.ShowTextAligned(canvas, Element.ALIGN_RIGHT, footerPhrase2, document.Right-20, 15, 0);

            PdfPTable table = new PdfPTable(1);
            // One borderless row with a 40-point minimum height acts as the spacer.
            table.AddCell(NoBorderCell("", 1, 40));
            document.Add(table);
        }


        /// <summary>
        /// Five columns: a label column plus two per site, so each site value spans 2 and link-wide
        /// values span 4. Each row ends with CompleteRow, which pads a short row with default
        /// cells. Units are appended as text, so a null value still prints just the unit, such as "
        /// dBi".
        /// </summary>
        private static PdfPTable CreateSitesTable(SiteDataItem data)
        {
            PdfPTable table = new PdfPTable(5){WidthPercentage = 100};
            // Empty corner cell so the two site headers sit over their value columns.
            table.AddCell(NoBorderCell(""));
            table.AddCell(BorderCellHeader( BorderCellW("Site 1", 2)));
            table.AddCell(BorderCellHeader(BorderCellW("Site 2", 2)));
            table.CompleteRow();
            table.AddCell(BorderCellT("Site Name"));
            table.AddCell(BorderCell(data.SiteName1, 2));
            table.AddCell(BorderCell(data.SiteName2, 2));
            table.CompleteRow();
            table.AddCell(BorderCellT("Model"));
            table.AddCell(BorderCell(data.ModelName1, 2));
            table.AddCell(BorderCell(data.ModelName2, 2));
            table.CompleteRow();
            table.AddCell(BorderCellT("Antenna Gain"));
            table.AddCell(BorderCell(data.AntennaGain1 + " dBi", 2));
            table.AddCell(BorderCell(data.AntennaGain2 + " dBi", 2));
            table.CompleteRow();
            table.AddCell(BorderCellT("Cable Loss"));
            table.AddCell(BorderCell(data.CableLoss1 + " dB", 2));
            table.AddCell(BorderCell(data.CableLoss2 + " dB", 2));
            table.CompleteRow();
            table.AddCell(BorderCellT("Transmit Power"));
            table.AddCell(BorderCell(data.TxPowerSite1 + " dBm", 2));
            table.AddCell(BorderCell(data.TxPowerSite2 + " dBm", 2));
            table.CompleteRow();
            table.AddCell(BorderCellT("GPS"));
            table.AddCell(BorderCell(data.SiteGPS1, 2));
            table.AddCell(BorderCell(data.SiteGPS2, 2));
            table.CompleteRow();
            // Borderless 5-point spacer across all five columns separates per-site rows from
            // link-wide rows.
            table.AddCell(NoBorderCell("", 5, 5));
            table.CompleteRow();
            table.AddCell(BorderCellT("Distance"));
            table.AddCell(BorderCell(data.distance +" Km", 4));
            table.CompleteRow();
            table.AddCell(BorderCellT("Frequency"));
            table.AddCell(BorderCell(data.frequency + " MHz", 4));
            table.CompleteRow();
            table.AddCell(BorderCellT("Bandwidth"));
            table.AddCell(BorderCell(data.bandwidth, 4));
            table.CompleteRow();
            table.AddCell(BorderCellT("Fade Margin"));
            table.AddCell(BorderCell(data.fadeMargin+" dB", 4));
            table.CompleteRow();
            table.AddCell(BorderCellT("Calculated RSSI"));
            table.AddCell(BorderCell(data.calcRSSI + " dBm", 4));
            table.CompleteRow();
            
            return table;
        }

        /// <summary>
        /// One header row, then one row per list entry in list order.
        /// </summary>
        private static PdfPTable CreateResultsTable(List<VHT11AX> list)
        {

            // Relative widths, one per column; SetWidths needs exactly eight here. They total 475,
            // so the MCS column gets 40/475, about 8 percent of the width.
            float[] widths = new float[] {40, 50, 60, 50,  60, 35, 90, 90};

            PdfPTable table = new PdfPTable(8);
            table.SetWidths(widths);
            table.WidthPercentage = 100;

            table.AddCell(addLabelH("MCS"));
            table.AddCell(addLabelH("Rate (Mbps)"));
            table.AddCell(addLabelH("Rx. Sens (dBm)"));
            table.AddCell(addLabelH("Margin (dB)"));
            table.AddCell(addLabelH("Exp. RSSI (dBm)"));
            table.AddCell(addLabelH("FM (dB)"));
            table.AddCell(addLabelH("Theoratical Tput (Mbps)"));
            table.AddCell(addLabelH("Practical Tput (Mbps)"));
            
            table.CompleteRow();
            foreach (VHT11AX data in list)
            {
                
                // createTable sets BackColor to #8ACDFF when the signal margin reaches the fade
                // margin; such rows get white cells and all others, including a null BackColor,
                // get grey.
                string color = data.BackColor != null && data.BackColor.Contains("8ACDFF") ? "highlight" : "grey";
                // The MCS name cell stays grey whatever the row's status.
                table.AddCell(addValueB(data.ModName, "grey"));
                table.AddCell(addValueB(data.DataRate.ToString(), color));
                table.AddCell(addValueB(data.MinRSSI.ToString(), color));
                table.AddCell(addValueB(data.SMargin.ToString(), color));
                table.AddCell(addValueB(data.ExpRSSI.ToString(), color));
                table.AddCell(addValueB(data.FadeMargin.ToString(), color));
                // Null throughput strings print as empty cells.
                table.AddCell(addValueB(data.ExpThpt ?? "", color));
                table.AddCell(addValueB(data.InterferanceThpt??"", color));
               
                table.CompleteRow();
                
            }
            return table;
        }
         
        /// <summary>
        /// A colSpan of 0 or less keeps the default span of one, and a height of 0 sets no real
        /// minimum, which the one-argument overload relies on.
        /// </summary>
        static PdfPCell NoBorderCell(String label, int colSpan, float height)
        {
            PdfPCell cell = new PdfPCell(new Phrase(label, arialBlack));
            cell.Border = PdfPCell.NO_BORDER;
            cell.MinimumHeight = height;
            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }

            return cell;
        }

        static PdfPCell NoBorderCell(String label)
        {
            return NoBorderCell(label, 0, 0);
        }

        /// <summary>
        /// Grey-filled row label with a 12-point minimum height; it always spans one column.
        /// </summary>
        static PdfPCell BorderCellT(String label)
        {
            PdfPCell cell = new PdfPCell(new Phrase(label, arialBlack));
            cell.MinimumHeight = 12;
            cell.BackgroundColor = grey;
            cell.BorderColor = bordergrey;

            return cell;
        }

        /// <summary>
        /// Bordered value cell on the default background, with the same span rule as NoBorderCell.
        /// </summary>
        static PdfPCell BorderCell(String label, int colSpan)
        {

            PdfPCell cell = new PdfPCell(new Phrase(label, arialBlack));
            cell.MinimumHeight = 12;
            cell.BorderColor = bordergrey;
            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }

            return cell;
        }

        static PdfPCell BorderCellHeader( PdfPCell cell)
        {
          
            return cell;
        }

        static PdfPCell BorderCellW(String label, int colSpan)
        {

            PdfPCell cell = new PdfPCell(new Phrase(label, arialWhite));
            cell.BackgroundColor = new BaseColor(32, 156, 252);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.MinimumHeight = 14;

            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }

            return cell;
        }

        /// <summary>
        /// Blue results column header, 20 points high, always spanning one column.
        /// </summary>
        static PdfPCell addLabelH(String label)
        {
            PdfPCell cell = new PdfPCell(new Phrase(label, arialWhite));
            cell.BackgroundColor = new BaseColor(32, 156, 252);

            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;

            cell.MinimumHeight = 20;
            

            return cell;
        }


        /// <summary>
        /// Any color other than the exact string "highlight" yields grey.
        /// </summary>
        static PdfPCell addValueB(String value, String color)
        {
            PdfPCell cell = new PdfPCell(new Phrase(value, arialBlack));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;

            cell.MinimumHeight = 13;
            
            cell.BackgroundColor = color == "highlight" ? white : grey;
            cell.BorderColor = bordergrey;
            return cell;
        }

        private static void addLogo(PdfWriter writer, iTextSharp.text.Document document, String imageName, float x, float y)
        {

            try
            {
                string resourceName = "LorvoRo." + imageName;
                var assembly = Assembly.GetExecutingAssembly();
                Stream stream = assembly.GetManifestResourceStream(resourceName);
                Image image = Image.GetInstance(stream);
                image.BackgroundColor = BaseColor.White;
                image.ScaleToFit(100, 30);
                
                image.SetAbsolutePosition(x, y);

                document.Add(image);

            }
            catch
            {

            }
        }

        /// <summary>
        /// The Paragraph wrapper carries SpacingBefore and SpacingAfter, giving vertical space
        /// around the table.
        /// </summary>
        static void DrawTable(iTextSharp.text.Document doc, float spacing, float spacingAfter, IElement table)
        {
            Paragraph p = new Paragraph();
            p.Add(table);
            p.SpacingBefore = spacing;
            p.SpacingAfter = spacingAfter;
            doc.Add(p);

        }
    }
}
