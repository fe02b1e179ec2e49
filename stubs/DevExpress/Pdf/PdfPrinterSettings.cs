// Stand-in for the PDF library's print settings: the printer settings to use and the 1-based page numbers to print.
using System.Drawing.Printing;

namespace DevExpress.Pdf
{
    public class PdfPrinterSettings
    {
        public PrinterSettings Settings { get; } = new PrinterSettings();
        public int[] PageNumbers { get; set; }
    }
}
