/*
 * Builds a complete HTML page for the map view. The head holds a script block that defines a
 * markers array from the GeoEntry values, followed by the script and stylesheet includes. The body
 * holds the title toolbar, the map container and a sidebar with usage hints.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
    public class GeoTemplate
    {
        public static string GetHTML(List<GeoEntry> GeoEntries, string Title)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            sb.AppendLine("<head>");
            sb.AppendLine("<META HTTP-EQUIV='Pragma' CONTENT='no-cache'>");
            sb.AppendLine("<META HTTP-EQUIV='Expires' CONTENT='-1'>");
            // The marker array comes before the script includes, so the markers variable already
            // exists when those scripts run.
            sb.AppendLine(MarkerData(GeoEntries));
            sb.AppendLine(RemoteScripts());
            sb.AppendLine("</head>");
            sb.AppendLine(Body(Title));
            sb.AppendLine("</html>");
            return sb.ToString();

        }

        private static string RemoteScripts()
        {

            return @"
                <script src='http://maps.google.com/maps?file=api&amp;v=2&amp;key=YOUR_GOOGLE_MAPS_API_KEY' type='text/javascript'></script>
                <script src='MapLabeledMarker.js' type='text/javascript'></script>
                <script src='MapMarkerManager.js' type='text/javascript'></script>
                <script src='MapFunctions.js' type='text/javascript'></script>                
                <link href='MapStyle.css' rel='stylesheet' type='text/css' />";
        }



        /// <summary>
        /// The title is inserted without escaping. Any literal brace added to this template must be
        /// doubled, because the template passes through String.Format. The sidebar list is left
        /// empty here.
        /// </summary>
        private static string Body(string Title)
        {
            return String.Format(@"
<body class='sidebar-right'>
	<div id='toolbar'>
		<img src='Map.png' valign=center /><b class=MapTitle>{0}</b>
	</div>
	<div id='content'>
		<div id='map-wrapper'>
			<div id='map'></div>
		</div>
		<div id='sidebar'>
			<ul id='sidebar-list'>
			</ul>
            <div class='MapUsageBox'>
<b>Center Map</b><br>
Double click<p>
<b>Move Map</b><br>
Grab it<p>
<b>Zoom</b><br>
Mouse Wheel
</div>
		</div>
	</div>
</body>'",
 Title);

        }

        /// <summary>
        /// Writes each entry on its own line and adds a comma after every entry but the last, so
        /// the comma lands at the start of the next line. Example with two entries: "var markers =
        /// [ ", "{entry 0}", ",{entry 1}", "];". An empty list yields an empty array.
        /// </summary>
        private static string MarkerData(List<GeoEntry> GeoEntries)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\">");
            sb.AppendLine("var markers = [ ");
       
         
            for (int i=0;i<GeoEntries.Count;i++)
            {
                GeoEntry ge = GeoEntries[i];
                sb.AppendLine(ge.ToString());
                if (i!=GeoEntries.Count-1) sb.Append(",");
            }

            sb.AppendLine("];");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

    }
}
