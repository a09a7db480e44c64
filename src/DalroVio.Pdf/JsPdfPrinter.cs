/*
 * Sends each IPdfPrinter call, with its pdfData, to the matching jsPdfHelper JavaScript function
 * through IJSRuntime. When a call fails, it writes the exception message to the console and then
 * rethrows it, so callers still receive the failure.
 */
using Microsoft.JSInterop;

namespace DalroVio.Pdf;

public class JsPdfPrinter : IPdfPrinter
{
    private readonly IJSRuntime _jsRuntime;

    public JsPdfPrinter(IJSRuntime jsRuntime)
    {
        _jsRuntime = jsRuntime;
    }

    public async Task PrintPdfNewTabAsync(object pdfData)
    {
        try
        {
            await _jsRuntime.InvokeVoidAsync("jsPdfHelper.printPdfNewTab", pdfData);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Erro ao abrir PDF em nova aba: {ex.Message}");
            // A bare throw keeps the original stack trace after logging.
            throw;
        }
    }

    public async Task<string> PrintPdfB64Async(object pdfData)
    {
        try
        {
            // The JavaScript return value is read as a string, and the interface treats it as the
            // Base64 PDF.
            return await _jsRuntime.InvokeAsync<string>("jsPdfHelper.printPdfB64", pdfData);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Erro ao gerar PDF Base64: {ex.Message}");
            throw;
        }
    }

    public async Task PrintPdfDownloadAsync(object pdfData)
    {
        try
        {
            await _jsRuntime.InvokeVoidAsync("jsPdfHelper.printPdfDownload", pdfData);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Erro ao fazer download do PDF: {ex.Message}");
            throw;
        }
    }
}
