/*
 * Defines a photo album view: it is filled with albums, exposes the selected album and two
 * heights, and shows thumbnails paired with files.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Bible.SmartParts.Controls.HolyLand
{
    public interface IHolyLand
    {
        void PopulateForm(List<Album> albums);
        Album SelectedAlbum { get; }
        int ThumbnailHeight { get; }
        int MainPictureHeight { get; }
        void ShowThumbnails(List<Image> thumbnails, List<FileInfo> albums);
    }
}
