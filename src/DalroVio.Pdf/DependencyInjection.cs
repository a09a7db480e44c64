/*
 * Registers both IPdfPrinter implementations as keyed scoped services, so callers resolve a
 * printer with a PdfPrinterKeys constant.
 */
using Microsoft.Extensions.DependencyInjection;

namespace DalroVio.Pdf;

public static class DependencyInjection
{
    public static IServiceCollection AddDalroVioPdf(this IServiceCollection services)
    {
        // Register printers as keyed services
        services.AddKeyedScoped<IPdfPrinter, PdfMakePrinter>(PdfPrinterKeys.PdfMake);
        services.AddKeyedScoped<IPdfPrinter, JsPdfPrinter>(PdfPrinterKeys.JsPdf);

        // Returns the same collection so registrations can be chained.
        return services;
    }
}
