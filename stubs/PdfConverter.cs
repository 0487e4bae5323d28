// Stand-in for the converter library, which no registry serves: RtfPipe reads the RTF, and
// MigraDocCore lays its paragraphs out as plain text on PDF pages.
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;

namespace ExpertPdf.RtfToPdf
{
    // The four margins, in points, are the page setup's own.
    public class PdfDocumentOptions : PageSetup
    {
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
    }

    public class PdfConverter
    {
        public string LicenseKey { get; set; }
        public PdfDocumentOptions PdfDocumentOptions { get; } = new();

        public void SavePdfFromRtfFileToFile( string rtfFile, string pdfFile )
        {
            Encoding.RegisterProvider( CodePagesEncodingProvider.Instance );
            string html = RtfPipe.Rtf.ToHtml( File.ReadAllText( rtfFile ) );
            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup = PdfDocumentOptions.Clone();
            foreach ( Match paragraph in Regex.Matches( html, "<p\\b[^>]*>(.*?)</p>", RegexOptions.Singleline ) )
            {
                section.AddParagraph( WebUtility.HtmlDecode( Regex.Replace( paragraph.Groups[1].Value, "<[^>]*>", "" ) ) );
            } // foreach
            PdfDocumentRenderer renderer = new PdfDocumentRenderer( true ) { Document = document };
            renderer.RenderDocument();
            renderer.PdfDocument.Save( pdfFile );
        }
    }
}
