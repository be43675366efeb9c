// Stand-in for DevExpress WinForms (DevExpress.XtraGrid.Views.Base), written from the program's calls.
using System;
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }

        public int FocusedRowHandle { get; private set; }
    }

    /// <summary>A way of showing the rows of a GridControl; the grid shows its MainView.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        /// <summary>The grid the view belongs to.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }

        public void BeginInit()
        {
        }

        /// <summary>The designer has set the view: its grid shows it.</summary>
        public void EndInit()
        {
            if (gridControl != null && gridControl.MainView == this)
            {
                gridControl.ForceInitialize();
            }
        }
    }
}
