/*
 * Wraps a folder as an album whose display text and name both come from the folder's name.
 */
using System.IO;

namespace Bible.SmartParts.Controls.HolyLand
{
    public class Album
    {
        #region Methods

        public Album(DirectoryInfo Folder)
        {
            this.Folder = Folder;
        }

        public override string ToString()
        {
            // Needs Folder to be set, since a null folder makes this throw NullReferenceException.
            return Folder.Name;
        }
        #endregion

        #region Properties

        public int ImageIndex
        {
            // Gives 0 for every album, whatever the folder holds.
            get { return (0); }
        }

        public string Name
        {
            get { return Folder.Name; }
        }

        #endregion

        #region Fields

        private DirectoryInfo _Folder;

        #endregion

        #region Properties

        public DirectoryInfo Folder
        {
            get { return _Folder; }
            set { _Folder = value; }
        }

        #endregion
    }
}
