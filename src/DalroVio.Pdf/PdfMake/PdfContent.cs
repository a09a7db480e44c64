namespace DalroVio.Pdf.PdfMake;

/// <summary>
/// Factory class for creating PdfMake content elements
/// </summary>
public static class PdfContent
{
    /// <summary>
    /// Creates a text element
    /// </summary>
    public static object Text(string text, string? style = null)
    {
        // The declared return type is object, but the value is a dictionary, so the With* helpers
        // and Bold/Italic add keys to it rather than wrapping it.
        var result = new Dictionary<string, object>
        {
            { "Text", text }
        };

        if (style != null)
        {
            result["Style"] = style;
        }

        return result;
    }

    /// <summary>
    /// Creates a text element
    /// </summary>
    public static Dictionary<string, object> TextElement(string text)
    {
        return new Dictionary<string, object>
        {
            { "Text", text }
        };
    }

    /// <summary>
    /// Creates columns layout
    /// </summary>
    public static Dictionary<string, object> Columns(params object[] columns)
    {
        // The params array is stored as passed, so changing the caller's array later also changes
        // this layout.
        return new Dictionary<string, object>
        {
            { "Columns", columns }
        };
    }

    /// <summary>
    /// Creates a stack (vertical layout)
    /// </summary>
    public static Dictionary<string, object> Stack(params object[] elements)
    {
        return new Dictionary<string, object>
        {
            { "Stack", elements }
        };
    }

    /// <summary>
    /// Creates an image element
    /// </summary>
    public static Dictionary<string, object> Image(string imageName, int? width = null, int? height = null)
    {
        var result = new Dictionary<string, object>
        {
            { "Image", imageName }
        };

        // Width and Height are added only when given, leaving size to the renderer otherwise.
        if (width.HasValue)
            result["Width"] = width.Value;
        if (height.HasValue)
            result["Height"] = height.Value;

        return result;
    }

    /// <summary>
    /// Creates a table element
    /// </summary>
    public static Dictionary<string, object> Table(object[][] body, object[]? widths = null)
    {
        var table = new Dictionary<string, object>
        {
            { "Body", body }
        };

        if (widths != null)
        {
            table["Widths"] = widths;
        }

        // Body and Widths sit one level down under "Table", not on the element itself.
        return new Dictionary<string, object>
        {
            { "Table", table }
        };
    }

    /// <summary>
    /// Creates a line break
    /// </summary>
    public static Dictionary<string, object> LineBreak(int count = 1)
    {
        // Always yields exactly count newlines, e.g. count 3 gives "\n\n\n". A count of 0 or less
        // makes the string constructor throw ArgumentOutOfRangeException.
        return new Dictionary<string, object>
        {
            { "Text", new string('\n', count - 1) + "\n" }
        };
    }

    /// <summary>
    /// Applies margin to content element
    /// </summary>
    public static Dictionary<string, object> WithMargin(object content, object margin)
    {
        // This mutates and returns the same dictionary, so an element shared between places gets
        // the margin everywhere. The other With* helpers, Bold and Italic work the same way.
        if (content is Dictionary<string, object> dict)
        {
            dict["Margin"] = margin;
            return dict;
        }
        // Anything that is not a dictionary, such as a plain string, is wrapped as the text of a
        // new element.
        return new Dictionary<string, object>
        {
            { "Text", content },
            { "Margin", margin }
        };
    }

    /// <summary>
    /// Applies alignment to content element
    /// </summary>
    public static Dictionary<string, object> WithAlignment(object content, string alignment)
    {
        if (content is Dictionary<string, object> dict)
        {
            dict["Alignment"] = alignment;
            return dict;
        }
        return new Dictionary<string, object>
        {
            { "Text", content },
            { "Alignment", alignment }
        };
    }

    /// <summary>
    /// Applies color to content element
    /// </summary>
    public static Dictionary<string, object> WithColor(object content, string color)
    {
        if (content is Dictionary<string, object> dict)
        {
            dict["Color"] = color;
            return dict;
        }
        return new Dictionary<string, object>
        {
            { "Text", content },
            { "Color", color }
        };
    }

    /// <summary>
    /// Applies fontSize to content element
    /// </summary>
    public static Dictionary<string, object> WithFontSize(object content, int fontSize)
    {
        if (content is Dictionary<string, object> dict)
        {
            dict["FontSize"] = fontSize;
            return dict;
        }
        return new Dictionary<string, object>
        {
            { "Text", content },
            { "FontSize", fontSize }
        };
    }

    /// <summary>
    /// Applies bold to content element
    /// </summary>
    public static Dictionary<string, object> Bold(object content)
    {
        if (content is Dictionary<string, object> dict)
        {
            dict["Bold"] = true;
            return dict;
        }
        return new Dictionary<string, object>
        {
            { "Text", content },
            { "Bold", true }
        };
    }

    /// <summary>
    /// Applies italic to content element
    /// </summary>
    public static Dictionary<string, object> Italic(object content)
    {
        if (content is Dictionary<string, object> dict)
        {
            // The key is "Italics", not "Italic".
            dict["Italics"] = true;
            return dict;
        }
        return new Dictionary<string, object>
        {
            { "Text", content },
            { "Italics", true }
        };
    }
}
