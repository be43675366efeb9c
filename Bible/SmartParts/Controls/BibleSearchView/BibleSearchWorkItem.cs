/*
 * Hosts the advanced search view for a work item. ShowInWindow creates the view in this work
 * item's SmartParts, opens it in the container-created SearchWindow with a sized, centred window
 * layout, and can pre-fill a search through the view's presenter. Show places the same view in
 * whatever workspace the caller passes. Presenter exposes the view's presenter once the view
 * exists.
 */
using System;
using Bible.SmartParts.Properties;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.WinForms;
using CABDevExpress.SmartPartInfos;
using CABDevExpress.Workspaces;
using Bible.Core.Error;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using System.Windows.Forms;

namespace Bible.SmartParts.Controls.BibleSearchView
{
  public class BibleSearchWorkItem : WorkItem
  {
    #region Properties
    private WorkItem parentWorkItem;
    [ServiceDependency]
    public WorkItem ParentWorkItem
    {
      get { return parentWorkItem; }
      set { parentWorkItem = value; }
    }

    /// <summary>
    /// Access to BibleSearchPresenter from
    /// this WorkItem
    /// </summary>
    public BibleSearchPresenter Presenter
    {
      // Returns null until ShowInWindow has created the view, because that is the only place view
      // is assigned.
      get
      {
        if (view != null)
          return view.Presenter;
        return null;
      }
    }

    private BibleSearchView view;

    /// <summary>
    /// The window workspace that hosts the search view;
    /// created by the container.
    /// </summary>
    private XtraWindowWorkspace searchWindow;
    [CreateNew]
    public XtraWindowWorkspace SearchWindow
    {
      get { return searchWindow; }
      set { searchWindow = value; }
    }
    #endregion

    #region Commands
    #region Search

    /// <summary>
    /// Shows the view field, which only ShowInWindow assigns. Any exception is reported through
    /// ReportError.Show instead of reaching the caller.
    /// </summary>
    public void Show(Microsoft.Practices.CompositeUI.SmartParts.IWorkspace Workspace)
    {
      try
      {
        Workspace.Show(this.view);
      }
      catch (Exception ex)
      {
        ReportError.Show("Error in Show(IWorkspace Workspace)", ex);
      }
    }

    public void ShowInWindow(string SearchWord,int? ZeroBasedBibleID, int? ZeroBasedBookFROM, int? ZeroBasedBookTO)
    {
      // The view is created once and reused on every later call.
      if (view == null)
        view = SmartParts.AddNew<BibleSearchView>();

      //This forces correct "IsVisible" setting.
      if (SmartParts.ContainsObject(view))
        SmartParts.Remove(view);
      SmartParts.Add(view);

      XtraWindowSmartPartInfo spiEditor = new XtraWindowSmartPartInfo();
      spiEditor.Dock = DockStyle.Fill;
      spiEditor.Name = "Advanced Search";
      spiEditor.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      // The width is three quarters of the primary screen width; for example, a 1920-pixel screen
      // gives 1440.
      spiEditor.Width = Convert.ToInt32(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 0.75);
      spiEditor.Title = "Advanced Search";
      spiEditor.ControlBox = true;
      spiEditor.Icon = Resources.Search;
      SearchWindow.Show(view, spiEditor);

      // The search is pre-filled only when a word and both book bounds are given; the Bible ID may
      // still be null.
      if (SearchWord != null && ZeroBasedBookFROM != null && ZeroBasedBookTO != null)
        this.view.Presenter.SetSearch(SearchWord, ZeroBasedBibleID, ZeroBasedBookFROM, ZeroBasedBookTO);
    }

    public void ShowInWindow()
    {
      ShowInWindow(null, null, null, null);
    }
    #endregion
    #endregion
  }
}
