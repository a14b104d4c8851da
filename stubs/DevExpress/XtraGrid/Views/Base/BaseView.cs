// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// the base of the views a GridControl shows.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl (main view or the template of a detail level).</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        /// <summary>The grid control showing this view.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; OnChanged(); }
        }

        /// <summary>The view's name.</summary>
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Asks the grid control to show the view's current state.</summary>
        internal virtual void OnChanged()
        {
            gridControl?.RequestRefresh();
        }
    }
}
