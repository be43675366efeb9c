/*
 * Holds one map marker and formats it as a JavaScript object literal for the marker array that
 * GeoTemplate writes into the page.
 */
using System;

namespace Bible.SmartParts.Controls.GeoCodedMapsView
{
    public class GeoEntry
    {
        public string Latitude;
        public string Longitude;
        public string Name;
        public string Description;
        public int Index;
    
        public GeoEntry(string name, 
                        string description, 
                        string latitude, 
                        string longitude,
                        int index)
        {
            // Apostrophes become the HTML entity because ToString wraps name and description in
            // single quotes, where a raw one would end the string early.
            Description = description.Replace("'", "&#39;");
            Latitude = latitude;
            Longitude = longitude;
            Name = name.Replace("'","&#39;");
            Index = index;
        }

        public override string ToString()
        {
            // Doubled braces print literal braces. Latitude and longitude are inserted unquoted,
            // so they must be numeric text.
            return string.Format("{{ 'abbr': '{0}', 'name': '{1}', 'latitude':{2}, 'longitude':{3}, 'description':'{4}' }}",
                Index, Name, Latitude, Longitude, Description);
        }


    }
}
