namespace DalroVio.Pdf.PdfMake;

/// <summary>
/// Represents a complete PDF document definition for PdfMake
/// </summary>
public class PdfDocumentDefinition
{
    /// <summary>
    /// Gets or sets the content of the document
    /// </summary>
    public object? Content { get; set; }

    /// <summary>
    /// Gets or sets the styles to be used in the document
    /// </summary>
    public Dictionary<string, object>? Styles { get; set; }

    /// <summary>
    /// Gets or sets the default style to be applied
    /// </summary>
    public object? DefaultStyle { get; set; }

    /// <summary>
    /// Gets or sets the page size and orientation
    /// </summary>
    public PdfPageSettings? PageSettings { get; set; }

    /// <summary>
    /// Gets or sets the images dictionary (imageName -> base64 or URL)
    /// </summary>
    public Dictionary<string, string>? Images { get; set; }

    /// <summary>
    /// Gets or sets the header
    /// </summary>
    public object? Header { get; set; }

    /// <summary>
    /// Gets or sets the footer
    /// </summary>
    public object? Footer { get; set; }

    /// <summary>
    /// Gets or sets the background
    /// </summary>
    public object? Background { get; set; }

    /// <summary>
    /// Gets or sets the document info (metadata)
    /// </summary>
    public PdfInfo? Info { get; set; }

    /// <summary>
    /// Gets or sets whether to compress the document
    /// </summary>
    public bool? Compress { get; set; }

    /// <summary>
    /// Gets or sets the document permissions
    /// </summary>
    public PdfPermissions? Permissions { get; set; }

    /// <summary>
    /// Gets or sets the page size (e.g., "A4", "Letter", [width, height])
    /// </summary>
    public object? PageSize { get; set; }

    /// <summary>
    /// Gets or sets the page orientation ("portrait" or "landscape")
    /// </summary>
    public string? PageOrientation { get; set; }

    /// <summary>
    /// Gets or sets the page margins ([left, top, right, bottom] or single number)
    /// </summary>
    public object? PageMargins { get; set; }
}

/// <summary>
/// Page size and orientation settings
/// </summary>
public class PdfPageSettings
{
    /// <summary>
    /// Gets or sets the page size (e.g., "A4", "Letter", [width, height])
    /// </summary>
    public object? PageSize { get; set; }

    /// <summary>
    /// Gets or sets the page orientation ("portrait" or "landscape")
    /// </summary>
    public string? PageOrientation { get; set; }

    /// <summary>
    /// Gets or sets the page margins ([left, top, right, bottom] or single number)
    /// </summary>
    public object? PageMargins { get; set; }
}

/// <summary>
/// Document information and metadata
/// </summary>
public class PdfInfo
{
    /// <summary>
    /// Gets or sets the document title
    /// </summary>
    public string? Title { get; set; }

    /// <summary>
    /// Gets or sets the document author
    /// </summary>
    public string? Author { get; set; }

    /// <summary>
    /// Gets or sets the document subject
    /// </summary>
    public string? Subject { get; set; }

    /// <summary>
    /// Gets or sets the document keywords
    /// </summary>
    public string? Keywords { get; set; }

    /// <summary>
    /// Gets or sets the creator application
    /// </summary>
    public string? Creator { get; set; }

    /// <summary>
    /// Gets or sets the producer application
    /// </summary>
    public string? Producer { get; set; }
}

/// <summary>
/// Document permissions for PDF security
/// </summary>
public class PdfPermissions
{
    /// <summary>
    /// Gets or sets whether printing is allowed
    /// </summary>
    public bool? Printing { get; set; }

    /// <summary>
    /// Gets or sets whether modifying is allowed
    /// </summary>
    public bool? Modifying { get; set; }

    /// <summary>
    /// Gets or sets whether copying is allowed
    /// </summary>
    public bool? Copying { get; set; }

    /// <summary>
    /// Gets or sets whether annotating is allowed
    /// </summary>
    public bool? Annotating { get; set; }

    /// <summary>
    /// Gets or sets whether filling forms is allowed
    /// </summary>
    public bool? FillingForms { get; set; }

    /// <summary>
    /// Gets or sets whether content accessibility is allowed
    /// </summary>
    public bool? ContentAccessibility { get; set; }

    /// <summary>
    /// Gets or sets whether document assembly is allowed
    /// </summary>
    public bool? DocumentAssembly { get; set; }
}
