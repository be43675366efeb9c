/*
 * Drives the geo-coded map view. On load it gives the view the starting reference, the
 * location-name picker and the list of books, then draws the map for the chosen reference. Command
 * handlers redraw the map when a book, a chapter, the Go button or a location name is chosen, and
 * choosing a book refills the chapter picker first. Each map that is drawn records a suggested
 * file name, which OnSaveImage offers when it saves the browser's rendering as a JPEG. Printing
 * and print preview go through the view's browser.
 */
using Bible.SmartParts.Core.Common;
using System;
using Bible.Core.CommonUI.CAB;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Bible.Core.Error;
using System.Drawing.Imaging;

namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
    public class GeoCodedPresenter : Presenter<IGeoCodedMap>
    {
        /// <summary>
        /// Set by the caller before the view is ready, and passed to SetDefaults as the starting
        /// reference.
        /// </summary>
        private BibleReference bibleReference;
        public BibleReference BibleReference
        {
            get { return bibleReference; }
            set { bibleReference = value; }
        }

        /// <summary>
        /// Set by ShowBibleReferenceMap and ShowLocationNameMap. It stays null until a map has been
        /// drawn.
        /// </summary>
        string suggestedFileName;
        [ServiceDependency]
        public GeoCoderDomain GeoCoderDomain { get; set; }

        public override void OnViewReady()
        {
            // SetDefaults runs first because ShowBibleReferenceMap reads the reference that the
            // view reports as chosen.
            base.View.SetDefaults(bibleReference, this.GeoCoderDomain.GetLocationNamePicker(), this.GeoCoderDomain.BindableGeoMapBooks());
            ShowBibleReferenceMap();
        }

        [CommandHandler("command://GeoConstants.LocationNameChosen")]
        public void OnLocationNameChosen(object sender, EventArgs e)
        {
            ShowLocationNameMap();
        }

        [CommandHandler("command://GeoConstants.GoButtonChosen")]
        [CommandHandler("command://GeoConstants.ChapterChosen")]
         public void OnChooseBookChapter(object sender, EventArgs e)
        {
            ShowBibleReferenceMap();
        }

        [CommandHandler("command://GeoConstants.Bookchosen")]
        public void OnChooseBook(object sender, EventArgs e)
        {
            // The chapter picker is refilled for the newly chosen book before the map is drawn
            // from whatever the view now reports as chosen.
            PopulateChapters();
            ShowBibleReferenceMap();
        }

        public void PopulateChapters()
        {
            // Chapters are fetched for the book ID that the view currently has selected.
            base.View.SetChapterPicker(this.GeoCoderDomain.BindableGeoMapChapters(base.View.ChosenBookID));
        }


        [CommandHandler("command://GeoConstants.Print")]
        public void OnPrint(object sender, EventArgs e)
        {
            // Failures in page setup or printing are swallowed, and nothing is reported to the
            // user.
            try
            {
                base.View.Browser.PageSetup();
                base.View.Browser.Print();
            }
            catch
            {
            }
        }
        [CommandHandler("command://GeoConstants.PrintPreview")]
        public void OnPrintPreview(object sender, EventArgs e)
        {
            try
            {
                base.View.Browser.PrintPreview();
            }
            catch
            {
            }
        }

        [CommandHandler("command://GeoConstants.SaveImage")]
        public void OnSaveImage(object sender, EventArgs e)
        {
            try
            {
                string filename = base.View.SaveImageFileName(suggestedFileName);
                // An empty name from the save dialog skips the save.
                if (filename != "")
                {
                    // Captures the browser at its current width and height as 24-bit RGB. The
                    // using block disposes the bitmap after it is saved.
                    using (System.Drawing.Image img = base.View.Browser.DrawThumb(base.View.Browser.Width, base.View.Browser.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                        img.Save(filename, ImageFormat.Jpeg);
                }
            }
            catch(Exception ex)
            {
                ReportError.Show(ex);
            }
        }


        private void ShowBibleReferenceMap()
        {
            try
            {
                if (base.View != null)
                {
                    base.View.ShowMap(this.GeoCoderDomain.GetMapHTML(base.View.ChosenBibleReference));
                    // The name is recorded only after ShowMap succeeds, so a failure keeps the
                    // previous suggestion.
                    suggestedFileName = base.View.ChosenBibleReference.TextBibleReferenceLargeForDisplay;

                    // The map is still shown, and the view adds a warning when the chapter has no
                    // geo-coded locations.
                    if (!this.GeoCoderDomain.IsChapterHasGeoCodedMap(base.View.ChosenBibleReference))
                    {
                        base.View.WarnThereAreNoLocationForChapter();
                    }
                }
            }
            catch (Exception ex)
            {
                ReportError.Show(ex);
            }
        }

        private void ShowLocationNameMap()
        {
            try
            {
                if (base.View != null)
                {
                    // The map is looked up by the chosen location's ID, and the location's display
                    // name becomes the suggested file name.
                    base.View.ShowMap(this.GeoCoderDomain.GetMapHTML(base.View.ChosenLocationID));
                    suggestedFileName = base.View.ChosenLocationName;
                }
            }
            catch (Exception ex)
            {
                ReportError.Show(ex);
            }
        }

    }
}
