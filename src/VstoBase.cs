namespace RegexSearch.Helpers
{
    /// <summary>
    /// Base-class that provides Prop-Getters for common VSTO elements
    /// </summary>
    public class VstoBase
    {
        /// <summary>
        /// Reference to the VSTO application
        /// </summary>
        public Microsoft.Office.Interop.Word.Application Application => Globals.ThisAddIn.Application;

        /// <summary>
        /// Get the selected range as reference
        /// </summary>
        public Microsoft.Office.Interop.Word.Selection Selection => Application.Selection;

        /// <summary>
        /// Returns the active document
        /// </summary>
        public Microsoft.Office.Interop.Word.Document ActiveDocument => Application.ActiveDocument;

        /// <summary>
        /// Relative to ActiveDocument
        /// </summary>
        public Microsoft.Office.Interop.Word.Window ActiveWindow => Application.ActiveWindow;
    }
}
