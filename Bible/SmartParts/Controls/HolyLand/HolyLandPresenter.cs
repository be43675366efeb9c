/*
 * Lists albums as the subfolders of AlbumsFolder, sorted by name while ignoring case, and hands
 * them to the view. When the view publishes SelectedAlbum or Resize, the presenter reloads the
 * selected album's .jpg and .gif files. It scales each one to the view's ThumbnailHeight and
 * passes the images and files to ShowThumbnails in the same order. GetPicture scales a single file
 * to the main picture's height. Each returned image is a new Bitmap, which the view then owns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Microsoft.Practices.CompositeUI.EventBroker;
using Bible.Constants;
using Bible.Core.Common;
using Bible.Core.CommonUI.CAB;

namespace Bible.SmartParts.Controls.HolyLand
{
    public class HolyLandPresenter : Presenter<IHolyLand>
    {
        /// <summary>
        /// The Holy Land pictures: one folder per album under the maps folder
        /// </summary>
        public static string AlbumsFolder
        {
            // The path is LocalApplicationData\maps\HolyLand.
            get { return Path.Combine(Path.Combine(FolderHelper.LocalApplicationData, "maps"), "HolyLand"); }
        }

        public override void OnViewReady()
        {
            List<Album> albums = new List<Album>();
            DirectoryInfo folder = new DirectoryInfo(AlbumsFolder);
            // A missing folder gives an empty list, so the view is still populated (with nothing).
            if (folder.Exists)
            {
                DirectoryInfo[] folders = folder.GetDirectories();
                Array.Sort(folders, delegate(DirectoryInfo a, DirectoryInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
                foreach (DirectoryInfo albumFolder in folders)
                    albums.Add(new Album(albumFolder));
            }
            View.PopulateForm(albums);
        }

        [EventSubscription(CommandHolyLand.SelectedAlbum)]
        public void OnSelectedAlbum(object sender, EventArgs e)
        {
            ShowThumbnails();
        }

        [EventSubscription(CommandHolyLand.Resize)]
        public void OnResize(object sender, EventArgs e)
        {
            ShowThumbnails();
        }

        /// <summary>
        /// The picture scaled to the height of the view's main picture
        /// </summary>
        public Image GetPicture(FileInfo picture)
        {
            return Scale(picture, View.MainPictureHeight);
        }

        private void ShowThumbnails()
        {
            Album album = View.SelectedAlbum;
            if (album == null)
                return;

            List<FileInfo> pictures = new List<FileInfo>();
            foreach (FileInfo file in album.Folder.GetFiles())
            {
                string extension = file.Extension.ToLowerInvariant();
                // The extension is lowercased, so ".JPG" also matches; all other files are
                // skipped.
                if (extension == ".jpg" || extension == ".gif")
                    pictures.Add(file);
            }
            // The sort fixes the order used for both lists, so thumbnails[i] always belongs to
            // pictures[i].
            pictures.Sort(delegate(FileInfo a, FileInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });

            List<Image> thumbnails = new List<Image>();
            foreach (FileInfo picture in pictures)
                thumbnails.Add(Scale(picture, View.ThumbnailHeight));

            View.ShowThumbnails(thumbnails, pictures);
        }

        private static Image Scale(FileInfo picture, int height)
        {
            // A zero or negative height is raised to 1 so the Bitmap can be created.
            height = Math.Max(height, 1);
            // The source image is disposed once it has been copied into the new Bitmap, which
            // stands on its own.
            using (Image image = Image.FromFile(picture.FullName))
            {
                // The width keeps the aspect ratio using integer division: an 800×600 picture at
                // height 90 gives 800*90/600 = 120. Very tall images are held to at least 1.
                int width = Math.Max(image.Width * height / image.Height, 1);
                return new Bitmap(image, width, height);
            }
        }
    }
}
