// A plain stand-in for the VSTO runtime's task panes (Microsoft.Office.Tools): it keeps a pane's
// settings and raises its events, and shows nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// Width is stored whatever the dock position in this stub, unlike VSTO, which throws when a
    /// pane docked at the top or bottom has its width set.
    /// </summary>
    public class CustomTaskPane
    {
        private MsoCTPDockPosition dockPosition;
        private bool visible;

        internal CustomTaskPane(UserControl control, string title, object window)
        {
            Control = control;
            Title = title;
            Window = window;
        }

        public event EventHandler DockPositionStateChange;

        public event EventHandler VisibleChanged;

        public UserControl Control { get; }

        public string Title { get; }

        public object Window { get; }

        public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

        public MsoCTPDockPosition DockPosition
        {
            get => dockPosition;
            set => Change(ref dockPosition, value, DockPositionStateChange);
        }

        public int Width { get; set; }

        public bool Visible
        {
            get => visible;
            set => Change(ref visible, value, VisibleChanged);
        }

        private void Change<T>(ref T field, T value, EventHandler changed)
        {
            if (Equals(field, value))
                return;
            field = value;
            changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The add-in's task panes, each made for the window that is active when it is added
    /// </summary>
    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();
        private readonly Interop.Word.Application application;

        public CustomTaskPaneCollection(Interop.Word.Application application) => this.application = application;

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new CustomTaskPane(control, title, application.ActiveWindow);
            panes.Add(pane);
            return pane;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => panes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
