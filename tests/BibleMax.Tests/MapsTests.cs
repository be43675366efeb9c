/*
 * Opens each Maps window and the Holy Land tab inside a started program and checks what they list
 * and show. Most tests add a map work item under the shell's root WorkItem and show it, then find
 * its single view with ViewOf. They read the link titles with Titles and the browser HTML with
 * Shown. A TitleClicks object added to the same work item publishes the list views' click topics
 * to switch the item shown. MapPickers drives the live maps presenter without a form.
 * MissingMapsTests move data files aside to check the download offer, and DoreSaveTests redirects
 * the desktop. Both join a collection that runs apart from other tests, because they change files
 * and environment shared by the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bible.Constants;
using Bible.Core.Binders;
using Bible.Core.Events;
using Bible.SmartParts.BaseControls;
using Bible.SmartParts.Controls.AskForDownload;
using Bible.SmartParts.Controls.CIAFactBook;
using Bible.SmartParts.Controls.DoreWoodCarving;
using Bible.SmartParts.Controls.GeoCodedMapsView;
using Bible.SmartParts.Controls.HistoricalAtlas;
using Bible.SmartParts.Controls.HistoricalMaps;
using Bible.SmartParts.Controls.HolyLand;
using Bible.SmartParts.Controls.LarkinCharts;
using Bible.SmartParts.Controls.OldMaps;
using Bible.SmartParts.Core.Common;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace BibleMax.Tests
{
    /// <summary>
    /// The Maps menu's windows and the Holy Land tab on the installed sample data (maps/), each work item built by the
    /// CAB stand-in under the shell's root work item as the menu commands and the module build them
    /// </summary>
    public class MapsTests : IClassFixture<DataFixture>
    {
        /// <summary>Publishes the topics the list views publish when a title is clicked</summary>
        public class TitleClicks
        {
            /// <summary>
            /// WorkItem scope limits each publication to the work item that the TitleClicks object
            /// was added to. A click therefore reaches only that window's subscribers.
            /// </summary>
            [EventPublication(CommandDore.ShowDore, PublicationScope.WorkItem)]
            public event EventHandler<SimpleIDArgs> Dore;

            [EventPublication("event://Command.ShowAtlas", PublicationScope.WorkItem)]
            public event EventHandler<SimpleIDArgs> Atlas;

            /// <summary>
            /// The picture list is keyed by name, so this topic carries text arguments where the
            /// others carry IDs.
            /// </summary>
            [EventPublication("event://CommandHistoricalPictures.ShowPicture", PublicationScope.WorkItem)]
            public event EventHandler<SimpleTextArgs> Picture;

            [EventPublication(CommandLarkin.ShowLarkin, PublicationScope.WorkItem)]
            public event EventHandler<SimpleIDArgs> Larkin;

            [EventPublication(CommandCIA.ShowCIA, PublicationScope.WorkItem)]
            public event EventHandler<SimpleIDArgs> CIA;

            [EventPublication(CommandOldMap.ShowOldMap, PublicationScope.WorkItem)]
            public event EventHandler<SimpleIDArgs> OldMap;

            /// <summary>
            /// Each Click method raises its event directly, so it is called only after the object
            /// has been added to a work item and the broker has connected it.
            /// </summary>
            public void ClickDore(int id) { Dore(this, new SimpleIDArgs(id)); }
            public void ClickAtlas(int id) { Atlas(this, new SimpleIDArgs(id)); }
            public void ClickPicture(string name) { Picture(this, new SimpleTextArgs(name)); }
            public void ClickLarkin(int id) { Larkin(this, new SimpleIDArgs(id)); }
            public void ClickCIA(int id) { CIA(this, new SimpleIDArgs(id)); }
            public void ClickOldMap(int id) { OldMap(this, new SimpleIDArgs(id)); }
        }

        [Fact]
        public void LiveBibleMapsShowsThePlacesOfTheChapterItIsOpenedOn()
        {
            // The closer is in place before the program starts. Its Closed list is read afterwards
            // to see which modal forms appeared.
            using (ModalCloser closer = new ModalCloser())
            {
                ShellApplication app = StartTests.StartProgram();
                using (app.Shell)
                {
                    // Counting first means Skip(before) later examines only the forms closed
                    // during this test's calls.
                    int before = closer.Closed.Count;
                    GeoCodedMapWorkItem maps = app.RootWorkItem.WorkItems.AddNew<GeoCodedMapWorkItem>();
                    // Book 42 with chapter 0 yields the John 1 page checked below.
                    maps.ShowInWindow(new BibleReference(42, 0));
                    GeoCodedMapView view = ViewOf<GeoCodedMapView>(maps);

                    string page = view.Browser.DocumentSource;
                    Assert.Contains("John 1", page);
                    // Places are written as quoted name and coordinate pairs in the page's script.
                    // Only the chapter's places are included, so Eden is absent.
                    Assert.Contains("'name': 'Bethabara'", page);
                    Assert.Contains("'latitude':31.837, 'longitude':35.55", page);
                    Assert.DoesNotContain("Eden", page);
                    // the map page needs Google's scripts: without the Internet the view says so
                    Assert.Equal(Bible.Core.Common.OnLine.GetHostEntry("google.com") ? new string[0] : new[] { "Internet Needed" },
                        closer.Closed.Skip(before).Select(f => f.Text));
                    // The window is closed before the shell is disposed by the using block.
                    view.FindForm().Close();
                }
            }
        }

        /// <summary>An IGeoCodedMap whose pickers hold what the presenter gives them, as GeoCodedMapView's do</summary>
        private class MapPickers : IGeoCodedMap
        {
            /// <summary>
            /// Book is read back as ChosenBookID and, together with Chapter, as
            /// ChosenBibleReference. Setting these fields is how the test steers the presenter.
            /// </summary>
            public int Book;
            public List<StringIntDataItem> Chapters = new List<StringIntDataItem>();
            public int Chapter;
            public string Map;

            public void SetChapterPicker(List<StringIntDataItem> list)
            {
                // The offered chapters replace the old list and the first becomes the chosen
                // chapter. An empty list would throw at list[0].
                Chapters = list;
                Chapter = list[0].Value;
            }

            /// <summary>
            /// Map keeps the last HTML the presenter produced, for the test to inspect.
            /// </summary>
            public void ShowMap(string HTML) { Map = HTML; }
            public void SetDefaults(BibleReference reference, DataTable pickerTable, List<StringIntDataItem> bookNames) { }
            public BibleReference ChosenBibleReference { get { return new BibleReference(Book, Chapter); } }
            public int ChosenBookID { get { return Book; } }
            /// <summary>
            /// These members return fixed values; a constant location and no browser are enough for
            /// the presenter calls made here.
            /// </summary>
            public int ChosenLocationID { get { return 1; } }
            public csExWB.cEXWB Browser { get { return null; } }
            public string ChosenLocationName { get { return ""; } }
            public string SaveImageFileName(string FileNameSuggestion) { return ""; }
            public void WarnThereAreNoLocationForChapter() { }
        }

        [Fact]
        public void ChoosingABookOffersItsChaptersAndMapsTheFirst()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                // The presenter is created through the map work item's Items, so the work item
                // builds it and supplies what it needs from there.
                GeoCodedPresenter presenter = app.RootWorkItem.WorkItems.AddNew<GeoCodedMapWorkItem>().Items.AddNew<GeoCodedPresenter>();
                MapPickers pickers = new MapPickers { Book = 42, Chapter = 2 };
                // Book 42 and chapter 2 are what the pickers report when the presenter is given
                // its view.
                presenter.View = pickers;

                pickers.Book = 0;
                // Changing Book to 0 and raising the choose-book handler makes the presenter
                // reload the chapter list for that book and map its first chapter. The sample
                // offers only chapter "2", which holds Eden.
                presenter.OnChooseBook(null, EventArgs.Empty);

                Assert.Equal(new[] { "2" }, pickers.Chapters.Select(c => c.Data));
                Assert.Contains("'name': 'Eden'", pickers.Map);
            }
        }

        [Fact]
        public void MapCoordinatesKeepTheirDecimalPointInACommaCulture()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // The German culture writes decimals with a comma, so this checks that coordinate
                // formatting does not follow the thread culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    string page = app.RootWorkItem.Services.Get<GeoCoderDomain>().GetMapHTML(new BibleReference(42, 0));
                    Assert.Contains("'latitude':31.837, 'longitude':35.55", page);
                }
                finally
                {
                    // Restoring in finally keeps the changed culture from reaching later tests on
                    // this thread, even when the assertion fails.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void DoreShowsTheFirstWoodcutWithItsVersesAndAnotherWhenItsTitleIsClicked()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                DoreWorkItem dore = app.RootWorkItem.WorkItems.AddNew<DoreWorkItem>();
                // ShowInWindow opens the window and shows the first woodcut, so the view is looked
                // up only afterwards.
                dore.ShowInWindow();
                DoreView view = ViewOf<DoreView>(dore);

                // Titles are read in screen order, top to bottom, so this checks the list as the
                // user sees it.
                Assert.Equal(new[] { "John the Baptist Preaching in the Wilderness", "The Baptism of Jesus", "The Nativity" }, Titles(view));
                Assert.Contains("John the Baptist Preaching in the Wilderness", Shown(view));
                Assert.Contains("voice of one crying in the wilderness", Shown(view));
                // Showing a woodcut writes its picture into the data folder's OKtoDelete
                // directory, named from the title with underscores.
                Assert.True(File.Exists(Path.Combine(DataFixture.DataFolder, "OKtoDelete/John_the_Baptist_Preaching_in_the_Wilderness.jpg")));

                // IDs need not follow list position: here 3 selects The Nativity, the third title
                // listed.
                dore.Items.AddNew<TitleClicks>().ClickDore(3);
                Assert.Contains("The Nativity", Shown(view));
                Assert.Contains("called his name JESUS", Shown(view));
                view.FindForm().Close();
            }
        }

        [Fact]
        public void HistoricalAtlasOpensOnAncientPalestineAndShowsAClickedMap()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                AtlasWorkItem atlas = app.RootWorkItem.WorkItems.AddNew<AtlasWorkItem>();
                // The atlas opens on Ancient Palestine, whose page includes its descriptive text.
                atlas.ShowInWindow();
                AtlasView view = ViewOf<AtlasView>(atlas);

                Assert.Equal(new[] { "Ancient Palestine", "The Oriental Empires about 600 B.C.", "The Persian Empire about 500 B.C." }, Titles(view));
                Assert.Contains("Ancient Palestine", Shown(view));
                Assert.Contains("from Dan to Beersheba", Shown(view));

                // ID 1 shows the second title listed, so the list order is not ID order.
                atlas.Items.AddNew<TitleClicks>().ClickAtlas(1);
                Assert.Contains("The Oriental Empires about 600 B.C.", Shown(view));
                view.FindForm().Close();
            }
        }

        [Fact]
        public void HistoricalPictureMapsListsThePicturesOfMapsAndShowsAClickedOne()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                HMapWorkItem pictures = app.RootWorkItem.WorkItems.AddNew<HMapWorkItem>();
                pictures.ShowInWindow();
                HMapView view = ViewOf<HMapView>(pictures);

                // Journeys_of_Paul.JPG: the extension is compared without case, as Windows names such files
                Assert.Equal(new[] { "Ancient Jerusalem", "Journeys of Paul", "The Holy Land in the Time of Christ" }, Titles(view).OrderBy(t => t));

                // Pictures are picked by display name. The page then names the file with
                // underscores and its upper-case extension.
                pictures.Items.AddNew<TitleClicks>().ClickPicture("Journeys of Paul");
                Assert.Contains("Journeys_of_Paul.JPG", Shown(view));
                view.FindForm().Close();
            }
        }

        [Fact]
        public void LarkinChartsShowTheFirstChartByTitleAndAClickedOne()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                LarkinWorkItem larkin = app.RootWorkItem.WorkItems.AddNew<LarkinWorkItem>();
                // The first chart shown is the first title in the list.
                larkin.ShowInWindow();
                LarkinView view = ViewOf<LarkinView>(larkin);

                Assert.Equal(new[] { "Rightly Dividing the Word", "The Creative Week", "The Two Adams" }, Titles(view));
                Assert.Contains("Rightly Dividing the Word", Shown(view));

                // ID 1 selects the second title, and its page carries the chart's description.
                larkin.Items.AddNew<TitleClicks>().ClickLarkin(1);
                Assert.Contains("The Creative Week", Shown(view));
                Assert.Contains("The six days of Genesis 1", Shown(view));
                view.FindForm().Close();
            }
        }

        [Fact]
        public void CIAFactBookShowsIsraelFirstAndAClickedCountry()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                CIAWorkItem cia = app.RootWorkItem.WorkItems.AddNew<CIAWorkItem>();
                cia.ShowInWindow();
                CIAView view = ViewOf<CIAView>(cia);

                Assert.Equal(new[] { "Egypt", "Iraq", "Israel", "Jordan" }, Titles(view));
                Assert.Contains("Israel", Shown(view));
                // Israel is shown first although it is third in the list, and its flag image is
                // written to OKtoDelete.
                Assert.True(File.Exists(Path.Combine(DataFixture.DataFolder, "OKtoDelete/Israel.gif")));

                // ID 2 opens a country whose page mentions Northern Africa.
                cia.Items.AddNew<TitleClicks>().ClickCIA(2);
                Assert.Contains("Northern Africa", Shown(view));
                view.FindForm().Close();
            }
        }

        [Fact]
        public void OldMapsShowTheGardenOfEdenFirstAndAClickedMap()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                OldMapWorkItem oldMaps = app.RootWorkItem.WorkItems.AddNew<OldMapWorkItem>();
                oldMaps.ShowInWindow();
                OldMapView view = ViewOf<OldMapView>(oldMaps);

                Assert.Equal(new[] { "Canaan in the Time of the Patriarchs", "Palestine in the Time of Christ", "The Garden of Eden" }, Titles(view));
                // The Garden of Eden is shown first although it is last in the list.
                Assert.Contains("The Garden of Eden", Shown(view));

                // ID 3 selects the second title listed.
                oldMaps.Items.AddNew<TitleClicks>().ClickOldMap(3);
                Assert.Contains("Palestine in the Time of Christ", Shown(view));
                view.FindForm().Close();
            }
        }

        [Fact]
        public void HolyLandTabShowsTheAlbumsAndTheChosenAlbumsPictures()
        {
            ShellApplication app = StartTests.StartProgram();
            using (app.Shell)
            {
                HolyLandWorkItem holyLand = app.RootWorkItem.WorkItems.AddNew<HolyLandWorkItem>();
                // Holy Land goes into the shell's BibleWorkSpace, not a window of its own, and the
                // shell form is then shown with the tab in it.
                holyLand.Show(app.RootWorkItem.Workspaces["BibleWorkSpace"]);
                app.Shell.Show();
                HolyLandView view = ViewOf<HolyLandView>(holyLand);
                ListBoxControl albums = AllControls(view).OfType<ListBoxControl>().Single();

                // The list box holds the album names. The first album is selected on opening, and
                // its pictures become the thumbnails.
                Assert.Equal(new[] { "Galilee", "Jerusalem" }, albums.Items.Cast<object>().Select(a => a.ToString()));
                Assert.Equal(new[] { "Capernaum.jpg", "Sea_of_Galilee.jpg" }, Thumbnails(view));
                // Captions are the file names without extension and with spaces for underscores,
                // as Capernaum.jpg gives Capernaum.
                Assert.Contains(AllControls(view).OfType<Label>(), l => l.Text == "Capernaum");

                // Selecting the second album replaces the thumbnails with that album's pictures.
                albums.SelectedIndex = 1;
                Assert.Equal(new[] { "Dome_of_the_Rock.jpg", "Mount_of_Olives.jpg", "Western_Wall.jpg" }, Thumbnails(view));
                Assert.Contains(AllControls(view).OfType<Label>(), l => l.Text == "Dome of the Rock");
            }
        }

        /// <summary>The picture files of the thumbnails the view shows</summary>
        private static IEnumerable<string> Thumbnails(Control view)
        {
            // Only picture boxes tagged with a FileInfo count as thumbnails. Any other picture box
            // in the view is skipped.
            return AllControls(view).OfType<PictureBox>().Where(p => p.Tag is FileInfo).Select(p => ((FileInfo)p.Tag).Name);
        }

        internal static T ViewOf<T>(WorkItem workItem)
        {
            // Single fails if the work item holds none or several smart parts of the type, as when
            // a window did not open.
            return workItem.SmartParts.OfType<T>().Single();
        }

        /// <summary>The titles listed as links, in order</summary>
        private static IEnumerable<string> Titles(Control view)
        {
            // Ordering by Top matches the vertical list on screen rather than the order in which
            // the controls were created.
            return AllControls(view).OfType<HyperLinkEdit>().OrderBy(h => h.Top).Select(h => h.EditValue.ToString());
        }

        /// <summary>The body of the page the view's browser shows</summary>
        private static string Shown(Control view)
        {
            // Each map window is expected to hold exactly one HTML view.
            return AllControls(view).OfType<HTMLBaseView>().Single().GetHTML();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // The recursion yields every nested control, parent before children, so links, labels
            // and picture boxes inside panels are all found.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }

    /// <summary>
    /// A missing resource brings the download offer. These move sample files away for a while, so they run alone
    /// </summary>
    [Collection("Process-wide state changed")]
    public class MissingMapsTests : IClassFixture<DataFixture>
    {
        [Fact]
        public void LarkinChartsNotInstalledOfferTheDownload()
        {
            // Moving the file before the program starts makes the charts look uninstalled for this
            // whole test. Disposal moves the file back even when an assertion fails.
            using (new MovedAway("maps/CharlesLarkinCharts.bix"))
            using (ModalCloser closer = new ModalCloser())
            {
                ShellApplication app = StartTests.StartProgram();
                using (app.Shell)
                {
                    // Only forms closed after this count belong to opening the charts.
                    int before = closer.Closed.Count;
                    LarkinWorkItem larkin = app.RootWorkItem.WorkItems.AddNew<LarkinWorkItem>();
                    larkin.ShowInWindow();

                    // Exactly one modal form appears, the download offer, and no view is added to
                    // the work item.
                    Assert.IsType<AskForDownloadView>(Assert.Single(closer.Closed.Skip(before)));
                    Assert.Empty(larkin.SmartParts);
                }
            }
        }

        [Fact]
        public void LiveBibleMapsNotInstalledOfferTheDownloadWithoutAMissingMapsErrorFirst()
        {
            using (new MovedAway("maps/biblemaps.bix"))
            using (ModalCloser closer = new ModalCloser())
            {
                ShellApplication app = StartTests.StartProgram();
                using (app.Shell)
                {
                    int before = closer.Closed.Count;
                    GeoCodedMapWorkItem maps = app.RootWorkItem.WorkItems.AddNew<GeoCodedMapWorkItem>();
                    maps.ShowInWindow(new BibleReference(42, 0));

                    // the offer only: no "Bible Maps are missing" box before it
                    Assert.IsType<AskForDownloadView>(Assert.Single(closer.Closed.Skip(before)));
                    // With the maps absent, no view is created in the work item.
                    Assert.Empty(maps.SmartParts);
                }
            }
        }

        [Fact]
        public void BibleMapsInstalledAfterTheMapsDomainWasMadeGiveItsPlacesAndBooks()
        {
            GeoCoderDomain domain;
            using (new MovedAway("maps/biblemaps.bix"))
            using (new ModalCloser())
            {
                // The domain is made while the file is away. The assertions below run after the
                // file is back, showing that the domain picks up the data when it is used, not
                // only when it is built.
                domain = new GeoCoderDomain();
            }

            // IsInstalled reflects the file being present now.
            Assert.True(domain.IsInstalled);
            Assert.Contains("Bethabara", domain.GetLocationNamePicker().Rows.Cast<DataRow>().Select(r => r["LocationName"].ToString()));
            Assert.Contains(domain.BindableGeoMapBooks(), b => b.Value == 42);
            Assert.Contains("'name': 'Bethabara'", domain.GetMapHTML(new BibleReference(42, 0)));
        }

        /// <summary>Moves a file of the installed sample data aside until disposed</summary>
        private class MovedAway : IDisposable
        {
            /// <summary>
            /// The full path in the data folder. While the object lives, the file is kept beside it
            /// with .away appended.
            /// </summary>
            private readonly string path;

            public MovedAway(string file)
            {
                path = Path.Combine(DataFixture.DataFolder, file);
                // File.Move throws if the file is absent or an .away file already exists, which
                // stops the test before it runs.
                File.Move(path, path + ".away");
            }

            public void Dispose()
            {
                // The same suffix restores the name. A second Dispose would throw, because the
                // .away file is gone by then.
                File.Move(path + ".away", path);
            }
        }
    }

    /// <summary>Saving a woodcut to the desktop; the desktop (XDG_DESKTOP_DIR under Mono) is pointed at a folder of the test's</summary>
    [Collection("Process-wide state changed")]
    public class DoreSaveTests : IClassFixture<DataFixture>
    {
        [Fact]
        public void DoreSavesThePictureAndItsReferenceToTheDesktop()
        {
            // A fresh, uniquely named folder for each run means no file left from an earlier run
            // can satisfy the assertions.
            string desktop = Path.Combine(Path.GetTempPath(), "BibleMaxDesktop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(desktop);
            // The previous value is kept to be put back, since environment variables are shared by
            // the whole process.
            string before = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                // A bare WorkItem is enough here: the domain works inside the Dore work item
                // without the program being started.
                DoreWorkItem dore = new WorkItem().WorkItems.AddNew<DoreWorkItem>();
                // Item 2 is The Baptism of Jesus. Saving writes the picture as a .jpg and its
                // verses as a .doc, both named by the title.
                dore.Items.AddNew<DoreDomain>().GetItem(2).SaveToDesktop();

                Assert.True(File.Exists(Path.Combine(desktop, "The Baptism of Jesus.jpg")));
                string text = File.ReadAllText(Path.Combine(desktop, "The Baptism of Jesus.doc"));
                // The .doc opens with the reference followed by an HTML line break, then the verse
                // text.
                Assert.StartsWith("John 1:32<br>", text);
                Assert.Contains("Spirit descending", text);
            }
            finally
            {
                // These run even on failure. Passing true to Directory.Delete removes the saved
                // files along with the folder.
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", before);
                Directory.Delete(desktop, true);
            }
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other test. Moved
    /// files and the desktop variable are visible to every test in the process.
    /// </summary>
    [CollectionDefinition("Process-wide state changed", DisableParallelization = true)]
    public class ProcessWideStateCollection
    {
    }
}
