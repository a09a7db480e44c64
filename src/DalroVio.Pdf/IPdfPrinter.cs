namespace DalroVio.Pdf;

/// <summary>
/// Interface for PDF printing operations
/// </summary>
public interface IPdfPrinter
{
    /// <summary>
    /// Opens the generated PDF in a new browser tab
    /// </summary>
    /// <param name="pdfData">The PDF data to print</param>
    Task PrintPdfNewTabAsync(object pdfData);
    
    /// <summary>
    /// Generates the PDF and returns it as Base64
    /// </summary>
    /// <param name="pdfData">The PDF data</param>
    /// <returns>Base64 string</returns>
    Task<string> PrintPdfB64Async(object pdfData);
    
    /// <summary>
    /// Downloads the PDF directly to client's file system
    /// </summary>
    /// <param name="pdfData">The PDF data to download</param>
    Task PrintPdfDownloadAsync(object pdfData);
}

/// <summary>
/// Constants for PDF printer keys
/// </summary>
public static class PdfPrinterKeys
{
    /// <summary>
    /// Key for PdfMake printer
    /// </summary>
    public const string PdfMake = "pdfmake";

    /// <summary>
    /// Key for jsPDF printer
    /// </summary>
    public const string JsPdf = "jspdf";
}
