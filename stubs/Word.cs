// A plain stand-in for Word's object model (Microsoft.Office.Interop.Word): Word can't run here.
// It holds only what the add-in calls, and what the host's part needs to open a document.
using System;

namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToItem { wdGoToPage }

    public enum WdWordDialog { wdDialogFormatColumns }

    public class Application
    {
        public Application() => Dialogs = new Dialogs(this);

        public Selection Selection { get; set; }

        public Document ActiveDocument { get; set; }

        public Window ActiveWindow { get; set; }

        public Dialogs Dialogs { get; }

        public string StatusBar { get; set; }
    }

    public class Selection { }

    public class Window { }

    public class Dialogs
    {
        private readonly Application application;

        internal Dialogs(Application application) => this.application = application;

        public Dialog this[WdWordDialog type] => new Dialog(application);
    }

    /// <summary>
    /// The Format Columns dialog: the only one the add-in opens
    /// </summary>
    public class Dialog
    {
        private readonly Application application;

        internal Dialog(Application application) => this.application = application;

        public string ColumnNo => application.ActiveDocument?.Columns.ToString()
            ?? throw new InvalidOperationException("This command is not available because no document is open.");
    }

    /// <summary>
    /// A document of plain text whose pages end at the page-break character '\f'
    /// </summary>
    public class Document
    {
        public Document(string text, int columns = 1)
        {
            Text = text;
            Columns = columns;
        }

        internal string Text { get; }

        internal int Columns { get; }

        public Range Content => new Range(this, 0, Text.Length);

        /// <summary>
        /// Goes to page Name: a collapsed range at its first character, or at the last page's when there are fewer
        /// </summary>
        public Range GoTo(object What = null, object Which = null, object Count = null, object Name = null)
        {
            var start = 0;
            for (var page = 1; page < Convert.ToInt32(Name); page++)
            {
                var pageBreak = Text.IndexOf('\f', start);
                if (pageBreak < 0)
                    break;
                start = pageBreak + 1;
            }
            return new Range(this, start, start);
        }
    }

    public class Range
    {
        private readonly Document document;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
        }

        public int Start { get; }

        public int End { get; set; }

        public string Text => document.Text.Substring(Start, End - Start);
    }
}
