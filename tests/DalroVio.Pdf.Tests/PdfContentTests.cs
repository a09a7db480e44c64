/*
 * Tests the PdfContent builders: each modifier edits a dictionary node in place or wraps any other
 * value as a text node, and optional properties are added only when passed.
 */
using DalroVio.Pdf.PdfMake;

namespace DalroVio.Pdf.Tests;

public class PdfContentTests
{
    /// <summary>
    /// Each row pairs a modifier with the single key it must add, so one theory covers all six
    /// modifiers.
    /// </summary>
    public static TheoryData<Func<object, Dictionary<string, object>>, string> Modifiers => new()
    {
        { content => PdfContent.WithMargin(content, 5), "Margin" },
        { content => PdfContent.WithAlignment(content, "right"), "Alignment" },
        { content => PdfContent.WithColor(content, "red"), "Color" },
        { content => PdfContent.WithFontSize(content, 9), "FontSize" },
        { PdfContent.Bold, "Bold" },
        { PdfContent.Italic, "Italics" }
    };

    [Theory]
    [MemberData(nameof(Modifiers))]
    public void ModifierChangesADictionaryInPlaceAndWrapsAnythingElseAsText(Func<object, Dictionary<string, object>> modify, string key)
    {
        var node = PdfContent.TextElement("a");
        Assert.Same(node, modify(node));
        // Getting back the same instance with only Text plus the modifier's key shows the node was
        // edited in place.
        Assert.Equal(["Text", key], node.Keys);

        var wrapped = modify("b");
        Assert.Equal(["Text", key], wrapped.Keys);
        Assert.Equal("b", wrapped["Text"]);
    }

    [Fact]
    public void OptionalPropertiesAreSetOnlyWhenGiven()
    {
        Assert.Equal("\n\n\n", PdfContent.LineBreak(3)["Text"]);
        Assert.Equal(["Text"], ((Dictionary<string, object>)PdfContent.Text("a")).Keys);
        Assert.Equal("header", ((Dictionary<string, object>)PdfContent.Text("a", "header"))["Style"]);
        // Without widths the table dictionary holds only Body, and passing widths adds Widths.
        Assert.Equal(["Body"], ((Dictionary<string, object>)PdfContent.Table([["a"]])["Table"]).Keys);
        Assert.Equal(["Body", "Widths"], ((Dictionary<string, object>)PdfContent.Table([["a"]], ["*"])["Table"]).Keys);
    }
}
