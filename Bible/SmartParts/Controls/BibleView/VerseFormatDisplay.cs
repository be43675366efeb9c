/*
 * Static helpers that keep verse-display toolbar buttons in step with the user's settings. Format
 * picks a glyph from the saved verse display format. AddInterlinearOptions fills a popup menu with
 * one compare entry per loaded Bible and ties each entry to the shared interlinear command.
 * ChangeToInterlinearIcon switches a button straight to the interlinear glyph.
 */
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI;
using Bible.Core.Enums;
using Bible.SmartParts.Core.Bibles;
using Bible.SmartParts.Core.Bibles.Base;
using Bible.SmartParts.Properties;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.BibleView
{
    public class VerseFormatDisplay
    {
        #region Format
        public static void Format(BarButtonItem button)
        {
            // A format value not listed in these cases leaves the button's current glyph
            // unchanged.
            switch (UserPrefs.Default.VerseDisplayFormat)
            {
                case Bible.Core.Enums.VerseDisplayFormat.VersesInParagraph:
                    button.Glyph = Resources.VerseParagraph;
                    break;

                case Bible.Core.Enums.VerseDisplayFormat.OneVersePerLineReferencesFar:
                    button.Glyph = Resources.LinePerVerseReferenceFar;
                    break;

                case Bible.Core.Enums.VerseDisplayFormat.OneVersePerLineReferencesHide:
                    button.Glyph = Resources.LinePerVerseNoReferences;
                    break;

                case Bible.Core.Enums.VerseDisplayFormat.OneVersePerLineReferencesUnder:
                    button.Glyph = Resources.LinePerVerseReferenceUnder;
                    break;

                case Bible.Core.Enums.VerseDisplayFormat.Interlinear:
                    button.Glyph = Resources.Interlinear;
                    break;
            }
        }
        #endregion

        #region AddInterlinearOptions
        /// <summary>
        /// Each call appends new items to the menu and does not clear what is already there.
        /// </summary>
        public static void AddInterlinearOptions(PopupMenu menu, WorkItem workItem, ItemClickEventHandler InterlinearPickDelegate)
        {
            int i = 1;
            foreach (BibleBase bb in BibleList.Instance)
            {
                BarButtonItem item = new BarButtonItem(menu.Manager, "");
                // The Bible goes into Tag so the click handler can tell which Bible was picked.
                // The same item is also registered as an invoker of the interlinear command, so a
                // click raises both the supplied delegate and that command.
                item.Tag = bb;
                item.ItemClick += InterlinearPickDelegate;
                // Icons are numbered from 1 in list order, so the third Bible gets the image for
                // 3.
                item.Glyph = ImageCreation.MakeNumberIconImage(i++);
                item.Caption = "Compare to: " + bb.BibleInfo.LongName;

                menu.LinksPersistInfo.Add(new LinkPersistInfo(item));

                workItem.Commands["Command://CommandsBibleView.Interlinear"].AddInvoker(item, "ItemClick");
            }
        }
        #endregion

        #region ChangeToInterlinearIcon
        public static void ChangeToInterlinearIcon(BarButtonItem btnVerseHighlighter)
        {
            btnVerseHighlighter.Glyph = Resources.Interlinear;
            btnVerseHighlighter.Manager.ForceInitialize();
        }
        #endregion
    }
}
