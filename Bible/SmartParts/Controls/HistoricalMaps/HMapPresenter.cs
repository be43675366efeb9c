/*
 * Lists the map images found in a "Maps" folder under the local application data folder and shows
 * one on request. SetDisplay runs once the view is ready, keys each .jpg or .gif file by a
 * readable name and hands the whole dictionary to the view. OnPictureLink later receives such a
 * name through an event subscription and shows the matching file by its full path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI.EventBroker;

using Bible.Core.Events;


namespace Bible.SmartParts.Controls.HistoricalMaps 
{
    public class HMapPresenter : Presenter<IHMaps>
    {
        #region Fields

        private Dictionary<string /*shortdescription*/, FileInfo> files = new Dictionary<string, FileInfo>();

        #endregion

        #region Methods

        public override void OnViewReady()
        {
            SetDisplay();
        }

        [EventSubscription("event://CommandHistoricalPictures.ShowPicture")]
        public void OnPictureLink(object sender, SimpleTextArgs e)
        {
            try
            {
                // A name missing from the dictionary throws KeyNotFoundException, which is
                // rewrapped with the method name as its message.
                View.ShowPicture(files[e.Text].FullName);
            }
            catch (Exception ex)
            {
                throw new Exception("OnPictureLink", ex);
            }
        }

        private void SetDisplay()
        {
            files = new Dictionary<string, FileInfo>();

            var folder = Path.Combine(Bible.Core.Common.FolderHelper.LocalApplicationData, "Maps");

            if (Directory.Exists(folder))
            {
                var directory = new DirectoryInfo(folder);

                foreach (var file in directory.GetFiles())
                {
                    var shortDescription = CleanFile(file);

                    //Check that our list does not have this yet!
                    if (!this.files.ContainsKey(shortDescription) && !string.IsNullOrEmpty(shortDescription))
                        if (file.Extension.ToLowerInvariant() == ".jpg" || file.Extension.ToLowerInvariant() == ".gif")
                            this.files.Add(shortDescription, file);
                }

                View.AddFileRecord(files);
            }
        }
        
        private string CleanFile(FileInfo file)
        {
            // For example, "Dead_Sea.North.jpg" becomes "Dead_Sea.North" here and then "Dead Sea
            // North" after both replacements.
            string shortDescription = Path.GetFileNameWithoutExtension(file.Name);

            shortDescription = shortDescription.Replace(".", " ");

            shortDescription = shortDescription.Replace("_", " ");

            return shortDescription;
        }

        #endregion
    }
}
