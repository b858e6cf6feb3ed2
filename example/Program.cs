// Plays Word's part: opens FILE in the Word stand-in, starts the add-in, and prints what its helpers give for PAGE.
using System;
using System.IO;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using RegexSearch;
using RegexSearch.Helpers;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: example FILE PAGE [COLUMNS]");
    return 2;
}
var text = File.ReadAllText(args[0]);
var page = int.Parse(args[1]);
var application = new Application
{
    ActiveDocument = new Document(text, args.Length > 2 ? int.Parse(args[2]) : 1),
    ActiveWindow = new Window()
};
new ThisAddIn(application, new CustomTaskPaneCollection(application)).Startup();

Console.WriteLine($"Page {page}: {VstoHelper.GetPageRange(page).Text}");
Console.WriteLine($"Columns: {VstoHelper.GetColumnNumber()}");
var pages = text.Split('\f').Length;
VstoHelper.ReportProgress("Reading pages", Math.Min(page, pages), pages, 1);
Console.WriteLine($"Status bar: {application.StatusBar}");
return 0;
