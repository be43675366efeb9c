/*
 * Hosts a reference view inside a Composite UI Application Block work item. Show registers the
 * given reference as a service of this work item, then creates the matching chapter or lookup
 * control through Items and shows it in the supplied workspace. The tab info comes from the
 * reference's TLA and long name, and the long name is also the tooltip. ParentWorkItem is filled
 * in by the block's dependency injection.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.Configuration;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.SmartParts.Controls.ReferenceView.Lookup;
using Bible.SmartParts.Controls.ReferenceView.Chapter;
using Bible.SmartParts.Core.References.Base;
using CABDevExpress.SmartPartInfos;
using Bible.Core.Error;



namespace Bible.SmartParts.Controls.ReferenceView
{
    public class ReferenceWorkItem : WorkItem 
    {
        WorkItem parentWorkItem;

        /// <summary>
        /// The block sets this when the work item is built, because of the ServiceDependency
        /// attribute.
        /// </summary>
        [ServiceDependency]
        public WorkItem ParentWorkItem 
        {
            get { return parentWorkItem; }
            set { parentWorkItem = value; } 
        }

      
        public void Show(IWorkspace Workspace, ReferenceBase Ref)
        {
            // A null workspace returns without showing anything.
            if (Workspace == null)
                return;

            // Any failure inside, such as a null Ref, is reported through ReportError and not
            // passed on to the caller. In each branch the reference is registered as a service
            // before Items.AddNew creates the control, so the service already exists while the
            // control is built.
            try 
            {
                //2) Assign the form tab info ---
                XtraTabSmartPartInfo info = new XtraTabSmartPartInfo(Ref.ReferenceInfo.TLA, Ref.ReferenceInfo.LongName);
                info.Tooltip = Ref.ReferenceInfo.LongName;

                //-----3A) Dynamically add controls ----
                //---a) Chapter
                if (Ref is ReferenceChapterBase)
                {
                    //Dependency Injection
                    Services.Add<ReferenceChapterBase>(Ref as ReferenceChapterBase);

                    //Add and show control
                    ReferenceChapter c = Items.AddNew<ReferenceChapter>();
                    Workspace.Show(c, info);
                } //---b) Lookup
                else
                {
                    //Dependency Injection
                    Services.Add<ReferenceLookupBase>(Ref as ReferenceLookupBase);

                    //Add and show control
                    ReferenceLookup rl = Items.AddNew<ReferenceLookup>();
                    Workspace.Show(rl, info);
                }
            }
            catch (Exception ex)
            {
                ReportError.Show("Error in Show(IWorkspace Workspace,string Title)",ex);
            }


        }
    }
}
