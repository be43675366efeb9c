/*
 * Watches the local application data folder and its subfolders for newly created .bix files. For
 * each new file it publishes a NewResourceAddedByUser event whose message names the file and asks
 * the user to restart. The watcher is set up from the constructor, and the folder is created first
 * when it is missing. Any failure during setup is swallowed, which leaves the service without
 * notifications.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;
using Bible.Core.Common;
using Bible.SmartParts.Core.Events;
namespace Bible.SmartParts.Core.Services
{
    [Service]
    public class NewResourceDetector
    {

        [InjectionConstructor]
        public NewResourceDetector()
        {
             // Field initializers run before the constructor body, so the watcher already exists
             // when it is configured here.
             TurnOnNewResourceDetector();
        }

        // Create a Watcher object.
        private FileSystemWatcher watcher = new FileSystemWatcher();
        // Declare a Custom EVENT--------- 
        [EventPublication("event://Core.NewResourceAddedByUser")]
        public event EventHandler<NewResourceAddedByUser> OnNewResourceAddedByUser; 
        
        private void TurnOnNewResourceDetector()
        {
            try
            {
                // FileSystemWatcher.Path must name an existing directory, so a missing folder is
                // created before Path is assigned.
                if (Directory.Exists(FolderHelper.LocalApplicationData))
                {
                    watcher.Path = FolderHelper.LocalApplicationData;
                }
                else
                {
                    Directory.CreateDirectory(FolderHelper.LocalApplicationData);
                    watcher.Path = FolderHelper.LocalApplicationData;
                }
                watcher.IncludeSubdirectories = true;
                // Only files ending in .bix are reported, at any depth below the watched folder.
                watcher.Filter = "*.bix";
                watcher.Created += new FileSystemEventHandler(watcherBible_Created);
                // With only FileName notifications enabled, create, delete and rename events can
                // fire. This class handles Created alone.
                watcher.NotifyFilter = NotifyFilters.FileName;
                // Begin watching.
                watcher.EnableRaisingEvents = true;
            }
            catch { }
        }

        /// <summary>
        /// FileSystemWatcher raises this event on a thread-pool thread, so the event is published
        /// from that thread.
        /// </summary>
        private void watcherBible_Created(object sender, FileSystemEventArgs e)
        {
            if (e.ChangeType == WatcherChangeTypes.Created)
            {
                FileInfo fi = new FileInfo(e.FullPath);
                // Only the file's name is shown, not its path. For example, a new "KJV.bix"
                // produces "You have successfully added 'KJV.bix'." followed by the restart
                // request after a "<br>".
                string msg = string.Format(@"You have successfully added '{0}'. <br>Please restart this program to use it.", fi.Name);

                // The watcher's event args are passed as the sender.
                this.OnNewResourceAddedByUser(e, new NewResourceAddedByUser(msg));
            }
        }

    }
}
