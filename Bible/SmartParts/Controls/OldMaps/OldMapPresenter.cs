/*
 * Presents old maps in an IOldMap view using data from an injected OldMapDomain. When the view is
 * ready, the presenter fills it with the list of maps and shows map 1. Later, a ShowOldMap event
 * carries a map ID that takes the same path. Showing a map writes its image to a jpg file under
 * the local application data folder, then hands the map item and that bare file name to the view.
 * Failures are wrapped in a new Exception and rethrown.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;


using Bible.Core.Error;
using Bible.Core.CommonUI.CAB;
using Bible.SmartParts.Properties;
using Bible.SmartParts.Core.Events;
using Bible.Constants;
using Bible.Core.Common;

namespace Bible.SmartParts.Controls.OldMaps
{
    public class OldMapPresenter : Presenter<IOldMap>
    {
        private OldMapDomain domain;

        public override void OnViewReady()
        {
            View.SetDisplay ( Domain.GetListOfOldMaps() );
            // Map ID 1 is shown by default as soon as the list is set.
            ShowOldMap(1);
        }

        /// <summary>
        /// Injected by ObjectBuilder; ShowOldMap reads the same backing field.
        /// </summary>
        [Dependency]
        public OldMapDomain Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        /// <summary>
        /// Called through the event broker for the CommandOldMap.ShowOldMap topic, with the map ID
        /// taken from SimpleIDArgs.
        /// </summary>
        [EventSubscription( CommandOldMap.ShowOldMap )]
        public void OnOldMap( object sender, Bible.Core.Events.SimpleIDArgs e )
        {
            try
            {
                int MapId = e.ID;
                ShowOldMap(MapId);
            }
            catch ( Exception ex )
            {
                throw new Exception( "On OldMap Info", ex );
            }
        }

        private void ShowOldMap(int id)
        {
            try
            {
                OldMapItem mapItem = domain.GetOldMap(id);
                // Images go into an "oktodelete" subfolder of the local application data folder.
                string path = Path.Combine(FolderHelper.LocalApplicationData,"oktodelete");
                // The file name is built from the title. Trim runs before the replacements, so a
                // title "St Paul's Map" becomes "St_Pauls_Map.jpg".
                string fileName = string.Format( "{0}.jpg", mapItem.Title ).Trim();
                fileName = fileName.Replace ( " ", "_" );
                fileName = fileName.Replace ( "'", "" );
                path = Path.Combine( path, fileName );
                mapItem.Image.Save(path);
                // Pumps pending window messages after the file is written and before the view is
                // asked to show it.
                Application.DoEvents();
                // The view gets only the file name, not the full path built above.
                View.ShowOldMap ( mapItem, fileName );
            }
            catch ( Exception ex )
            {
                throw new Exception("private void ShowCountry(int id)",ex);
            }
        }
    }
}
