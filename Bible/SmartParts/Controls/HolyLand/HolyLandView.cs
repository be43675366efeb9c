/*
 * Lists the albums; choosing one publishes SelectedAlbum, and the presenter answers with
 * ShowThumbnails, passing scaled images and their files. The view replaces the previous thumbnail
 * boxes with a new row. It then shows the picture that was on screen before, if the new list still
 * has it, or else the first picture. A resize republishes only when the thumbnail strip's height
 * has changed, so the thumbnails are rebuilt at the new height. Every image the view receives is
 * disposed when it is replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Bible.Constants;
using Bible.Core.CommonUI.BaseControls;

namespace Bible.SmartParts.Controls.HolyLand
{
    /// <summary>
    /// Pictures of the Holy Land: the albums on the left, the chosen album's thumbnails along the bottom,
    /// the chosen picture shown large above them
    /// </summary>
    [SmartPart]
    public partial class HolyLandView : BibleUserControl, IHolyLand
    {
        #region Members

        /// <summary>
        /// This becomes true only after OnViewReady, so resizes during setup publish nothing.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// The height the current thumbnails were made for; Resize compares it with the strip's
        /// present height.
        /// </summary>
        private int shownThumbnailHeight = 0;
        /// <summary>
        /// This is kept across ShowThumbnails calls, so a rebuild after a resize keeps the same
        /// picture on screen.
        /// </summary>
        private FileInfo currentPicture = null;
        /// <summary>
        /// The boxes made by the last ShowThumbnails call; the next call disposes them together
        /// with their images.
        /// </summary>
        private readonly List<PictureBox> thumbnailBoxes = new List<PictureBox>();

        #endregion

        #region CTOR

        public HolyLandView()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        [EventPublication(CommandHolyLand.SelectedAlbum, PublicationScope.WorkItem)]
        public event EventHandler<EventArgs> OnAlbumSelected;

        [EventPublication(CommandHolyLand.Resize, PublicationScope.WorkItem)]
        public event EventHandler<EventArgs> OnThumbnailsResized;

        #endregion

        #region Event Handlers

        private void HolyLandView_Load(object sender, EventArgs e)
        {
            presenter.OnViewReady();
            loaded = true;
        }

        private void HolyLandView_Resize(object sender, EventArgs e)
        {
            // the thumbnails are made as high as their strip: make them again when its height changed
            if (loaded && SelectedAlbum != null && ThumbnailHeight != shownThumbnailHeight)
                OnThumbnailsResized(this, EventArgs.Empty);
        }

        /// <summary>
        /// The event is published only while an Album is actually selected.
        /// </summary>
        private void lstAlbums_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedAlbum != null)
                OnAlbumSelected(this, EventArgs.Empty);
        }

        private void thumbnail_Click(object sender, EventArgs e)
        {
            // Tag holds the FileInfo that ShowThumbnails stored for this box.
            ShowPicture((FileInfo)((PictureBox)sender).Tag);
        }

        #region Presenter

        private HolyLandPresenter presenter;

        [Dependency]
        public HolyLandPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        #endregion Presenter

        #region WorkItem

        private HolyLandWorkItem workItem;

        [Dependency]
        public HolyLandWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        #endregion

        #region Public Members

        public void PopulateForm(List<Album> albums)
        {
            lstAlbums.Items.Clear();
            foreach (Album album in albums)
                lstAlbums.Items.Add(album);
            // Selecting the first album raises SelectedIndexChanged, which publishes
            // OnAlbumSelected, so its thumbnails load at once. An empty list selects nothing.
            if (lstAlbums.Items.Count > 0)
                lstAlbums.SelectedIndex = 0;
        }

        public Album SelectedAlbum
        {
            get { return lstAlbums.SelectedItem as Album; }
        }

        public int ThumbnailHeight
        {
            // The strip's client height minus 24, but never below 16: a client height of 116 gives
            // 92.
            get { return Math.Max(scrollThumbnails.ClientSize.Height - 24, 16); }
        }

        public int MainPictureHeight
        {
            get { return Math.Max(picMain.ClientSize.Height, 16); }
        }

        public void ShowThumbnails(List<Image> thumbnails, List<FileInfo> pictures)
        {
            // This is recorded before building, so Resize rebuilds only after a real height
            // change.
            shownThumbnailHeight = ThumbnailHeight;
            foreach (PictureBox old in thumbnailBoxes)
            {
                // Disposing the box also removes it from the scroll panel; its image is disposed
                // first because the view owns it.
                old.Image.Dispose();
                old.Dispose();
            }
            thumbnailBoxes.Clear();

            // The default is the first picture, or null for an empty album, which clears the main
            // picture.
            FileInfo toShow = pictures.Count > 0 ? pictures[0] : null;
            int x = 5;
            for (int i = 0; i < thumbnails.Count; i++)
            {
                PictureBox thumbnail = new PictureBox();
                thumbnail.Image = thumbnails[i];
                thumbnail.Size = thumbnails[i].Size;
                // Boxes run left to right 5 pixels apart: with widths of 120 and 80 they sit at x
                // = 5 and x = 130.
                thumbnail.Location = new Point(x, 5);
                thumbnail.Name = pictures[i].Name;
                thumbnail.Tag = pictures[i];
                thumbnail.Cursor = Cursors.Hand;
                thumbnail.Click += thumbnail_Click;
                x += thumbnail.Width + 5;
                scrollThumbnails.Controls.Add(thumbnail);
                thumbnailBoxes.Add(thumbnail);

                // FullName is compared because the presenter creates new FileInfo objects on every
                // call.
                if (currentPicture != null && pictures[i].FullName == currentPicture.FullName)
                    toShow = pictures[i];
            }
            ShowPicture(toShow);
        }

        #endregion

        #region Non Exposed Methods

        private void ShowPicture(FileInfo picture)
        {
            currentPicture = picture;
            // The old image is disposed only after picMain has its replacement, so the box never
            // shows a disposed image.
            Image old = picMain.Image;
            picMain.Image = picture == null ? null : presenter.GetPicture(picture);
            // The caption is the file name without its extension, with underscores shown as
            // spaces: "Sea_of_Galilee.jpg" shows as "Sea of Galilee".
            lblPicture.Text = picture == null ? "" : Path.GetFileNameWithoutExtension(picture.Name).Replace("_", " ");
            if (old != null)
                old.Dispose();
        }

        #endregion
    }
}
