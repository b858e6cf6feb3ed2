using System;
using System.Windows;
using static Microsoft.Office.Interop.Word.WdGoToItem;

namespace RegexSearch.Helpers
{
    /// <summary>
    /// Helper class for accessing common VSTO properties
    /// </summary>
    public static class VstoHelper
    {
        /// <summary>
        /// Reference to the VSTO application
        /// </summary>
        public static Microsoft.Office.Interop.Word.Application Application { get; set; }

        /// <summary>
        /// Get the selected range as reference
        /// </summary>
        public static Microsoft.Office.Interop.Word.Selection Selection => Application.Selection;

        /// <summary>
        /// Returns the active document
        /// </summary>
        public static Microsoft.Office.Interop.Word.Document ActiveDocument => Application.ActiveDocument;

        /// <summary>
        /// Relative to ActiveDocument
        /// </summary>
        public static Microsoft.Office.Interop.Word.Window ActiveWindow => Application.ActiveWindow;



        /// <summary>
        /// Returns the number of columns that are currently formatted for the current selection or insertion point
        /// <para>-1 when not found</para>
        /// </summary>
        /// <returns></returns>
        public static int GetColumnNumber()
        {
            // Dialog-specific settings such as ColumnNo are not on the typed Dialog interface, so
            // they are read late-bound through dynamic.
            dynamic dialog = Application.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogFormatColumns];
            // Any failure, including a missing or non-numeric ColumnNo, yields -1.
            try { return int.Parse(dialog.ColumnNo); } catch { return -1; }
        }


        /// <summary>
        /// Returns a range of the specified page number
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public static Microsoft.Office.Interop.Word.Range GetPageRange(int pageNumber)
        {
            // Jumping to a page gives a range at its start; it ends where the next page starts, or at
            // the end of the document on the last page, where going to the next page stays put.
            var resPage = Application.ActiveDocument.GoTo(What: wdGoToPage, Name: pageNumber);
            var nextPage = Application.ActiveDocument.GoTo(What: wdGoToPage, Name: pageNumber + 1);
            resPage.End = nextPage.Start > resPage.Start ? nextPage.Start : Application.ActiveDocument.Content.End;
            return resPage;
        }


        /// <summary>
        /// Report Progress of a longer operation
        /// </summary>
        /// <param name="actionDescription"></param>
        /// <param name="Currentvalue"></param>
        /// <param name="maxValue"></param>
        /// <param name="timePerIteration"></param>
        public static void ReportProgress(string actionDescription, int Currentvalue, int maxValue, int timePerIteration)
        {
            // Example: 30 of 120 gives 25%.
            var currentPercent = (int)((double)(100 * Currentvalue) / maxValue);
            // timePerIteration is taken as seconds: 90 remaining items at 2 each give 00:03:00.
            // The hh format shows only the hours component, so whole days are not displayed.
            var timeLeft = TimeSpan.FromSeconds((maxValue - Currentvalue) * timePerIteration);
            var prog = new string[] { "●○○○○○○○○○", "●●○○○○○○○○", "●●●○○○○○○○", "●●●●○○○○○○", "●●●●●○○○○○", "●●●●●●○○○○", "●●●●●●●○○○", "●●●●●●●●○○", "●●●●●●●●●○", "●●●●●●●●●●" };
            // The bar index is percent/10 - 1, floored at 0: 0 to 19% shows one dot, 25% shows
            // two, 100% shows all ten.
            Application.StatusBar = $"- {timeLeft.ToString("hh\\:mm\\:ss")} -     {currentPercent}%  {prog[Math.Max((currentPercent / 10) - 1, 0)]}     {actionDescription} {Currentvalue} \\ {maxValue}";
        }

    }
}
