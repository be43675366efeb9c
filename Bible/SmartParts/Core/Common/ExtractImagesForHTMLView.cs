using System;
using System.IO;

using Bible.SmartParts.Properties;
using Bible.Core.Common;
using Bible.Core.Error;


namespace Bible.SmartParts.Core.Common
{
    /// <summary>
    /// This unpacks the images required to display html views
    /// </summary>
    public class ExtractImagesForHTMLView
    {
        #region Methods
        /// <summary>
        /// this is used to pull the images required to display html views
        /// </summary>
        public static void GetImagesintoCSSFolder()
        {
            try
            {
                //copy over folder images
                string images = "RedX.png,Left.png,Right.png,Warning.png,Information.gif,Web.png,MapFunctions.js,MapLabeledMarker.js,MapMarkerManager.js,MapStyle.css,MapRedMarker.png,Map.png,INFOblue.png,SUCCESSblue.png,CANCELred.png,INFOgreen.png,INFOorange.png";
                var imageArray = images.Split(',');

                // Each file name doubles as its resource name and its file name in this folder.
                var destinationFolder = Path.Combine(FolderHelper.LocalApplicationData, "OkToDelete");

                foreach (var image in imageArray)
                {
                    // A file that fails to save is skipped silently, so the remaining files are
                    // still extracted.
                    try
                    {
                        ExtractResource.SaveResource(image, Path.Combine(destinationFolder, image));
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-file loop reach here, such as resolving the
                // destination folder.
                ReportError.Show("GetImagesintoCSSFolder", ex);
            }
        }
        #endregion
    }
}
