using Microsoft.Office.Tools;
using RegexSearch.Helpers;

namespace RegexSearch
{
    /// <summary>
    /// The add-in: Word creates it with its Application and the task pane collection, then starts it
    /// </summary>
    public class ThisAddIn
    {
        public ThisAddIn(Microsoft.Office.Interop.Word.Application application, CustomTaskPaneCollection customTaskPanes)
        {
            Application = application;
            CustomTaskPanes = customTaskPanes;
        }

        public Microsoft.Office.Interop.Word.Application Application { get; }

        public CustomTaskPaneCollection CustomTaskPanes { get; }

        /// <summary>
        /// Hands Word's Application on to the helpers
        /// </summary>
        public void Startup()
        {
            Globals.ThisAddIn = this;
            VstoHelper.Application = Application;
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
