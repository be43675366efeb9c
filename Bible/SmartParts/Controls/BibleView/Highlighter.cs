/*
 * Builds the verse-highlight popup menu and recolors the highlighter button image.
 * CreateHighlightMenu first adds a white clear entry, then one entry for each color in the
 * comma-separated user preference. Each entry carries its Color in Tag, so the shared click
 * delegate can tell which one was picked. Each entry is also registered as an invoker of the
 * HighlightText command. HighlightButtonColorize swaps one fixed color in the pen image for the
 * chosen color.
 */
using System;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using DevExpress.XtraBars;
using Microsoft.Practices.CompositeUI;
using Bible.SmartParts.Properties;
using System.Globalization;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.BibleView
{
  public class Highlighter
    {
        public static void CreateHighlightMenu(PopupMenu menu,WorkItem workItem, ItemClickEventHandler highLightColorPickDelegate)
        {
            //Clear Highlight Button
            BarButtonItem clear = new BarButtonItem(menu.Manager, "");
            // Clearing is represented only by this white Tag, in the same way the colored entries
            // carry their color.
            clear.Tag = Color.White;
            clear.ItemClick += highLightColorPickDelegate;
            clear.Glyph = ImageCreation.MakeSolidIconImage(System.Drawing.Color.White);
            clear.Caption = "Clear highlight from selected verse";
            menu.LinksPersistInfo.Add(new LinkPersistInfo(clear));
            // Registering the item as an invoker means a click fires both the delegate above and
            // the HighlightText command.
            workItem.Commands["Command://CommandsBibleView.HighlightText"].AddInvoker(clear, "ItemClick");

            //HighlighterColors

            string[] sColors = Bible.SmartParts.Properties.UserPrefs.Default.HighLightColors.Split(new char[] { ',' });

            for(int i=0;i<sColors.Length;i++)
            {
                string sColor = sColors[i];
                // FromOle treats the integer as an OLE color, whose low byte is red, so "0000FF"
                // gives pure red.
                Color color = System.Drawing.ColorTranslator.FromOle(int.Parse(sColor, System.Globalization.NumberStyles.HexNumber));

                BarButtonItem Highlight = new BarButtonItem(menu.Manager, "");
                Highlight.Tag = color;
                Highlight.ItemClick += highLightColorPickDelegate;
                Highlight.Glyph = Bible.Core.Common.ImageCreation.MakeSolidIconImage(color);
                Highlight.Caption = "Text Highlighter";
                menu.LinksPersistInfo.Add(new LinkPersistInfo(Highlight));
                workItem.Commands["Command://CommandsBibleView.HighlightText"].AddInvoker(Highlight, "ItemClick");
            }
        }

        public static void HighlightButtonColorize(BarButtonItem btnVerseHighlighter, Color chosenColor)
        {
            // The target color is parsed the same way as the preference colors; pixels of exactly
            // this color in HighLightPen become chosenColor.
            Color ch = System.Drawing.ColorTranslator.FromOle(int.Parse("00FFFF", System.Globalization.NumberStyles.HexNumber));
            btnVerseHighlighter.Glyph = ImageCreation.ColorReplace(Resources.HighLightPen, ch, chosenColor);
            btnVerseHighlighter.Manager.ForceInitialize();
        }
    }
}
