/*
 * Finds or creates a Word custom task pane that hosts a WPF control of a given type, one per
 * window, and keeps each pane type's dock position and width in the current user's registry. A new
 * control is wrapped in a WinForms UserControl through an ElementHost, and its saved settings are
 * restored. Event handlers then write any changes back, keyed by setting name plus the type's full
 * name.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Win32;
using System.Linq;
using System.Windows;
using System.Windows.Forms.Integration;

namespace RegexSearch.Helpers
{
    public static class TaskPanes
    {
        private const string SettingsKey = @"Software\RegexSearch";

        /// <summary>
        /// Reads the stored string with a null default, so a missing or non-numeric value yields
        /// defaultValue.
        /// </summary>
        private static int LoadSetting(string key, int defaultValue)
            => int.TryParse(LoadSetting(key, null), out var value) ? value : defaultValue;


        private static string LoadSetting(string key, string defaultValue)
        {
            // OpenSubKey returns null when the key is absent, which falls through to defaultValue.
            using (var settings = Registry.CurrentUser.OpenSubKey(SettingsKey))
                return settings?.GetValue(key)?.ToString() ?? defaultValue;
        }

        private static void SaveSetting(string key, object value)
        {
            // CreateSubKey opens the key or creates it first.
            using (var settings = Registry.CurrentUser.CreateSubKey(SettingsKey))
                settings.SetValue(key, value);
        }

        /// <summary>
        /// Returns the existing or a new instance of the given type
        /// </summary>
        public static CustomTaskPane GetTaskPane<T>() where T:UIElement,new()
        {
            var type = typeof(T).FullName;

            var existingPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(
               pane => pane.Control != null
               && pane.Control.Controls.OfType<ElementHost>().Any(host => host.Child is T)
               && pane.Window == Globals.ThisAddIn.Application.ActiveWindow
           );
            if (existingPane != null)
                return existingPane;

            var wpfControl = new T();
            var control = new System.Windows.Forms.UserControl();

            var host = new ElementHost
            {
                Child = wpfControl,
                Dock = System.Windows.Forms.DockStyle.Fill
            };
            control.Controls.Add(host);

            var taskPane = Globals.ThisAddIn.CustomTaskPanes.Add(control, type);
            taskPane.DockPositionRestrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoVertical;
            // Without a stored value the pane docks right.
            taskPane.DockPosition = (MsoCTPDockPosition) LoadSetting("DockPosition" + type, (int)MsoCTPDockPosition.msoCTPDockPositionRight);

            taskPane.DockPositionStateChange += (sender, e) => SaveSetting("DockPosition" + type, (int)taskPane.DockPosition);
            taskPane.VisibleChanged += (sender, e) =>
            {
                try
                {
                    // Width is saved whenever the pane shows or hides, and any exception is
                    // ignored.
                    SaveSetting("TaskPaneWidth" + type, taskPane.Width);
                }
                catch { }
            };

            // Width falls back to 220 when nothing is stored.
            taskPane.Width = LoadSetting("TaskPaneWidth" + type, defaultValue: 220);

            return taskPane;
        }
    }
}
