/*
 * Hosts a Blazor app with interactive server rendering and registers the DalroVio.Pdf services for
 * its components.
 */
using DalroVio.Pdf;
using DalroVio.Pdf.Example.Components;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddDalroVioPdf();

var app = builder.Build();
// Serves files from the content root's node_modules folder under the /lib URL path.
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
