// Stand-in for the converter library, built on RtfPipe and MigraDocCore.
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;

namespace ExpertPdf.RtfToPdf
{
    /// <summary>
    /// Converts RTF to PDF by going through HTML and keeping only the plain text of each paragraph,
    /// then adds a footer and 40 more points of bottom margin when ShowFooter is set.
    /// </summary>
    public class PdfDocumentOptions : PageSetup
    {
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public string FooterText { get; set; }
    }

    public class PdfConverter
    {
        public string LicenseKey { get; set; }
        public PdfDocumentOptions PdfDocumentOptions { get; } = new();

        public void SavePdfFromRtfFileToFile( string rtfFile, string pdfFile )
        {
            Encoding.RegisterProvider( CodePagesEncodingProvider.Instance );
            string html = RtfPipe.Rtf.ToHtml( File.ReadAllText( rtfFile ) );
            Document document = new();
            Section section = document.AddSection();
            section.PageSetup = PdfDocumentOptions.Clone();
            foreach ( Match paragraph in Regex.Matches( html, "<p\\b[^>]*>(.*?)</p>", RegexOptions.Singleline ) )
            {
                section.AddParagraph( WebUtility.HtmlDecode( Regex.Replace( paragraph.Groups[1].Value, "<[^>]*>", "" ) ) );
            } // foreach
            if ( PdfDocumentOptions.ShowFooter )
            {
                section.PageSetup.BottomMargin += 40;
                section.Footers.Primary.AddParagraph( PdfDocumentOptions.FooterText );
            } // if
            PdfDocumentRenderer renderer = new( true ) { Document = document };
            renderer.RenderDocument();
            renderer.PdfDocument.Save( pdfFile );
        }
    }
}
