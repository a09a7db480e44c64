/*
 * Checks that each keyed IPdfPrinter calls its own JavaScript helper and passes a JavaScript
 * failure on to the caller.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;

namespace DalroVio.Pdf.Tests;

public class PdfPrinterTests
{
    /// <summary>
    /// Throws on every call and uses the called identifier as the message, so a test can tell which
    /// JavaScript function was invoked.
    /// </summary>
    private class FailingJsRuntime : IJSRuntime
    {
        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args) => throw new JSException(identifier);

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args) => throw new JSException(identifier);
    }

    [Theory]
    [InlineData(PdfPrinterKeys.PdfMake, "pdfMakeHelper")]
    [InlineData(PdfPrinterKeys.JsPdf, "jsPdfHelper")]
    public async Task PrinterRethrowsTheFailureOfItsHelper(string key, string helper)
    {
        // The failing runtime is registered as scoped, so the keyed printer is resolved from a
        // created scope.
        var printer = new ServiceCollection().AddScoped<IJSRuntime, FailingJsRuntime>().AddDalroVioPdf()
            .BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredKeyedService<IPdfPrinter>(key);

        Assert.Equal($"{helper}.printPdfNewTab", (await Assert.ThrowsAsync<JSException>(() => printer.PrintPdfNewTabAsync(1))).Message);
        Assert.Equal($"{helper}.printPdfB64", (await Assert.ThrowsAsync<JSException>(() => printer.PrintPdfB64Async(1))).Message);
        Assert.Equal($"{helper}.printPdfDownload", (await Assert.ThrowsAsync<JSException>(() => printer.PrintPdfDownloadAsync(1))).Message);
    }
}
