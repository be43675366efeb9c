/*
 * Defines the copy-verses dialog: it exposes a from and to range and several formatting choices,
 * takes default choices and preview HTML, and asks for a save file name. The constants class names
 * the four commands it sends.
 */
using Bible.Core.CommonUI.Interfaces;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.CopyVerse
{
    public interface ICopyVerse
    {
        BibleReference From { get; }
        BibleReference To { get; }
        bool ShortBookNames { get; }
        bool IncludeTranslationReference { get; }
        bool KeepLookAndFeelHTMLFormat { get; }
        BibleReferenceDelimiterType BibleReferenceDelimiterType { get; }
        bool IncludeVerseReference { get; }
        void SetDefaultChoices(int Book, int Chapter);
        void SetHTMLView(string HTML);
        string SaveFileName();
    }

    #region Custom Command that are sent 

    public static class CopyVersesConstants
    {
        /// <summary>
        /// The Cancel value ends in VerseCopyCancel, so match on the constant itself rather than
        /// its field name.
        /// </summary>
        public const string Cancel = "command://CopyVersesConstants.VerseCopyCancel";
        public const string CopyToNotes = "command://CopyVersesConstants.CopyToNotes";
        public const string Copy = "command://CopyVersesConstants.Copy";
        public const string Save = "command://CopyVersesConstants.Save";
    }

    #endregion

}
