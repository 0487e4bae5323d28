using System;

using ExpertPdf.RtfToPdf;

namespace WinConsole_BatchConversion
{
    class Program
    {
        /// <summary>
        /// Takes exactly three arguments, which all reach
        /// the converter.
        /// </summary>
        static void Main(string[] args)
        {
            // Any other count prints usage and returns without converting anything.
            if ( args.Length != 3 )
            {
                Console.WriteLine( "Usage: batchconvert.exe <Footer String> <RtfInputFile> <PdfOutputFile>" );
                return;
            } // if
                
            string footer = args[0];
            string rtfFile = args[1];
            string pdfFile = args[2];

            try
            {		
		        // Create a PDF converter instance
		        PdfConverter converter = new PdfConverter();

                // set the converter options
                converter.LicenseKey = "YOUR-LICENSE-KEY";
                // Margins are fixed here rather than taken from the arguments.
                converter.PdfDocumentOptions.LeftMargin = 30;
                converter.PdfDocumentOptions.RightMargin = 20;
                converter.PdfDocumentOptions.TopMargin = 30;
                converter.PdfDocumentOptions.BottomMargin = 10;

                // set if a header should be displayed
                converter.PdfDocumentOptions.ShowHeader = false;

                // set if a footer should be displayed
                converter.PdfDocumentOptions.ShowFooter = true;
                converter.PdfDocumentOptions.FooterText = footer;

                // A conversion exception is printed and sets exit code 1, so no failed
                // run looks like a successful one.
                try
                {
                    // perform the conversion
                    converter.SavePdfFromRtfFileToFile( rtfFile, pdfFile );
                }
                catch ( Exception e )
                {
                    Console.WriteLine( e.Message );
                    Environment.ExitCode = 1;
                    return;
                } // try
            }
            finally
            {
            } 
        }	
    }
}
