/*
 * Runs the batchconvert program in-process through its entry point and captures what it prints. It
 * then checks the text and left margin of the PDF it produces, as well as the usage and
 * missing-input messages.
 */
using System;
using System.IO;
using System.Reflection;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using Xunit;

public class ProgramTests
{
    static string Run( params string[] args )
    {
        StringWriter output = new StringWriter();
        Console.SetOut( output );
        // The arguments go in as a single string array, just as the program would receive them
        // from the command line.
        Assembly.Load( "batchconvert" ).EntryPoint.Invoke( null, new object[] { args } );
        return output.ToString();
    }

    [Fact]
    public void ConvertsParagraphsInsideTheLeftMargin()
    {
        File.WriteAllText( "in.rtf", "{\\rtf1\\ansi First one.\\par Second &\\par}" );
        Run( "Footer", "in.rtf", "out.pdf" );
        using ( PdfDocument pdf = PdfDocument.Open( "out.pdf" ) )
        {
            Assert.Equal( "Footer\nFirst one.\nSecond &", ContentOrderTextExtractor.GetText( pdf.GetPage( 1 ) ) );
            // The precision argument of 0 rounds both values, so the first letter's left edge must
            // be 30 points when rounded to a whole point.
            Assert.Equal( 30, pdf.GetPage( 1 ).Letters[0].BoundingBox.Left, 0 );
        } // using
    }

    [Fact]
    public void PrintsUsageForWrongArgumentCount()
    {
        Assert.StartsWith( "Usage: batchconvert.exe <Footer String> <RtfInputFile> <PdfOutputFile>", Run( "in.rtf", "out.pdf" ) );
    }

    [Fact]
    public void ReportsMissingInput()
    {
        Assert.Contains( "missing.rtf", Run( "Footer", "missing.rtf", "missing.pdf" ) );
        // Environment.ExitCode is process-wide, so the program must have set it to 1 for the
        // missing file.
        Assert.Equal( 1, Environment.ExitCode );
    }
}
