using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using RegexSearch;
using RegexSearch.Helpers;
using Xunit;

// One class, as the helpers hold static state: each test starts the add-in as Word does.
public class HelpersTests
{
    /// <summary>
    /// Each call replaces the helpers' static Application, so a test sees only the document it
    /// passed last.
    /// </summary>
    private static Application Start(Document document)
    {
        var application = new Application { ActiveDocument = document, ActiveWindow = new Window() };
        new ThisAddIn(application, new CustomTaskPaneCollection(application)).Startup();
        return application;
    }

    [Fact]
    public void StartHandsWordToTheHelpers()
    {
        var application = Start(new Document("text"));
        var vstoBase = new VstoBase();

        Assert.Same(application.ActiveDocument, VstoHelper.ActiveDocument);
        Assert.Same(application.ActiveWindow, VstoHelper.ActiveWindow);
        Assert.Same(application.ActiveDocument, vstoBase.ActiveDocument);
        Assert.Same(application.ActiveWindow, vstoBase.ActiveWindow);
    }

    [Fact]
    public void GetPageRangeGivesTheWholePage()
    {
        Start(new Document("one\ftwo\fthree"));

        // A middle page keeps its closing '\f', while the last page has none and ends at the
        // text's end.
        Assert.Equal("two\f", VstoHelper.GetPageRange(2).Text);
        Assert.Equal("three", VstoHelper.GetPageRange(3).Text);
    }

    [Fact]
    public void GetColumnNumberReadsTheColumnsOrGivesMinusOne()
    {
        Start(new Document("text", columns: 2));
        Assert.Equal(2, VstoHelper.GetColumnNumber());

        // With no document the stub's Format Columns dialog throws, and the helper must turn that
        // into -1.
        Start(null);
        Assert.Equal(-1, VstoHelper.GetColumnNumber());
    }

    [Fact]
    public void ReportProgressWritesTheStatusBar()
    {
        var application = Start(new Document("text"));

        VstoHelper.ReportProgress("Searching", 30, 120, 2);
        // 30 of 120 is 25%; the "\\" in the literal is one backslash between count and total.
        Assert.Equal("- 00:03:00 -     25%  ●●○○○○○○○○     Searching 30 \\ 120", application.StatusBar);

        // 6 of 120 is 5%, and it still shows one filled dot.
        VstoHelper.ReportProgress("Searching", 6, 120, 2);
        Assert.Contains("5%  ●○○○○○○○○○ ", application.StatusBar);
    }
}
