/*
 * Opens a Bible in a workspace as a tab holding a new BibleView. Show first registers the given
 * BibleBase as a service of this work item, then creates the view, which is why that order
 * matters. It then builds tab info from the Bible's BibleInfo and shows the view in the workspace.
 * A null workspace makes Show return without doing anything, and any failure is reported through
 * ReportError rather than thrown to the caller.
 */
using System;

using Microsoft.Practices.CompositeUI;
using Bible.Core.Error;
using Microsoft.Practices.CompositeUI.SmartParts;
using Bible.SmartParts.Properties;
using Bible.Core.CommonUI.CAB;


using Bible.SmartParts.Controls.BibleView;
using Bible.SmartParts.Core.Bibles.Base;

using CABDevExpress.SmartPartInfos;
using CABDevExpress.UILocations.ViewTypes;


namespace Bible.SmartParts.Controls.BibleView
{
        public class BibleWorkItem : WorkItem
        {
            private WorkItem parentWorkItem;

            /// <summary>
            /// Filled in by the CompositeUI container when this work item is built.
            /// </summary>
            [ServiceDependency]
            public WorkItem ParentWorkItem
            {
                get { return parentWorkItem; }
                set { parentWorkItem = value; }
            }

            public void Show ( IWorkspace Workspace, BibleBase Bible ) 
            {
                if ( Workspace == null )
                    return;

                try 
                {
                    // Must come before Items.AddNew so that the view, built inside this work item,
                    // can be given the Bible as a service.
                    Services.Add<BibleBase>( Bible );
                    BibleView bView = Items.AddNew<BibleView>();

                    // The tab caption is the short name and the description is the second
                    // argument; the long name becomes the tooltip below.
                    XtraTabSmartPartInfo info = new XtraTabSmartPartInfo( Bible.BibleInfo.ShortName,
                                                                            Bible.BibleInfo.Description );
                    info.Tooltip = Bible.BibleInfo.LongName;
                    info.Image = global::Bible.SmartParts.Properties.Resources.OpenBook1;
                    
                    Workspace.Show( bView, info );
                }
                catch ( Exception ex ) {
                    // The error is shown and swallowed, so the caller gets no sign that the tab
                    // did not open.
                    ReportError.Show("Error in Show(IWorkspace Workspace,Bible Bible)",ex);

                }
            }

        }
    }
