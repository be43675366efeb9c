/*
 * Shows a commentary in a tab of a given workspace and picks the view from the commentary's
 * runtime type. The commentary object is first registered as a service of this work item. A note
 * editor or a chapter view is then created inside the work item and shown with a tab title built
 * from the commentary's info.
 */
using System;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.Core;
using Bible.SmartParts.Core.Commentaries.Base;
using Bible.SmartParts.Controls.CommentaryView.Notes;
using Bible.SmartParts.Controls.CommentaryView.Chapter;
using Bible.SmartParts.Core.Commentaries;
using CABDevExpress.SmartPartInfos;

namespace Bible.SmartParts.Controls.CommentaryView
{
    public class CommentaryWorkItem : WorkItem
    {
        #region Properties
        private WorkItem parentWorkItem;

        [ServiceDependency]
        public WorkItem ParentWorkItem
        {
            get { return parentWorkItem;}
            set { parentWorkItem = value; }
        }
        #endregion

        public void Show(IWorkspace Workspace, CommentaryBase Com)
        {
            // A null workspace makes the call do nothing and reports no error.
            if(Workspace==null)
                return;

            try
            {
                // The commentary is registered before the view is created, so the view and the
                // objects that Items.AddNew builds for it can obtain it as a service.
                Services.Add(Com);
                if (Com is Bible.SmartParts.Core.Commentaries.PersonalNote)
                {
                    // Personal notes get the editable note view and a pen icon; every other
                    // commentary gets the chapter view with no icon.
                    NoteView myNote = Items.AddNew<NoteView>();
                    XtraTabSmartPartInfo title = new XtraTabSmartPartInfo(Com.CommentaryInfo.TLA, Com.CommentaryInfo.LongName);
                    title.Tooltip = Com.CommentaryInfo.LongName;
                    title.Image = Properties.Resources.Pen;
                    Workspace.Show(myNote, title);
                }
                else
                {
                    CommentaryChapter  cc = Items.AddNew<CommentaryChapter>();
                    XtraTabSmartPartInfo title = new XtraTabSmartPartInfo(Com.CommentaryInfo.TLA, Com.CommentaryInfo.LongName);
                    title.Tooltip = Com.CommentaryInfo.LongName;
                    Workspace.Show(cc, title);
                }
            }
            catch (Exception err)
            {
                // Any failure, in registration or in view creation, is reported to the user
                // instead of propagating.
                Bible.Core.Error.ReportError.Show("Error in Show(IWorkspace Workspace,string Title)", err);
            }
        }

    }
}
