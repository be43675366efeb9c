/*
 * Builds the HTML style block used by the application's pages from the user's font, color and
 * background preferences. The result is built once and cached in a static field. Both building and
 * clearing happen under the same lock. RefreshCSS clears the cache, so the next GetStyleCSS call
 * rebuilds it with the current preferences. Callers that change the preferences must call
 * RefreshCSS, or pages keep the old style.
 */
using Bible.SmartParts.Properties;

namespace Bible.SmartParts.Core.Common
{
    public class CSS
    {
        /// <summary>
        /// An empty string marks the cache as not yet built.
        /// </summary>
        static string css = string.Empty;
        /// <summary>
        /// Guards both the build and the reset, so a reset cannot interleave with a build in
        /// progress.
        /// </summary>
        static readonly object padlock = new object();

        public static string GetStyleCSS()
        {
            lock (padlock)
            {
                // Once built, the cached text is returned with no further preference reads.
                if (css != string.Empty) return css;

                int fontSizePoints = UserPrefs.Default.UIFontSizePt;
                // Headings scale from the base size. For example, a 10pt base gives h1 13pt and h2
                // 12pt.
                int header1FontSize = fontSizePoints + 3;
                int header2FontSize = fontSizePoints + 2;
                string fontName = UserPrefs.Default.UIFontName;
                string fontColor = UserPrefs.Default.UIFontColor;
                string backgroundColor = UserPrefs.Default.UIBackground;


                // Placeholder 0 is the base size and 1 the font name. Placeholder 2 is the h1
                // size, also used for Greek and Hebrew text. Placeholder 3 is the h2 and h3 size,
                // 4 the background and 5 the font color. Literal CSS braces are doubled so
                // string.Format keeps them. The print section hides the navigation and download
                // buttons and whitens the highlight.
                css = string.Format(@"<style id='MainStyle' name='MainStyle'>
*
{{
	background-color: {4};
	color: {5};
	font-size: {0}pt;
	font-family: ""{1}"", helvetica, sans-serif;
    margin: 1px;
}}

p
{{
	line-height: 1.3em;
}}

a
{{
	text-decoration: underline;
	color: #F16C00;
}}

.nodecoration
{{
    text-decoration: none;
    color: {5};
}}

h1, h2
{{
	text-transform:capitalize;
	font-weight: normal;
	color: #184366;
	border-bottom: dotted 1px #E1E1E1;
}}

h1 
{{
	font-size: {2}pt;
	letter-spacing: -1px;
}}

h1 span
{{
	font-weight:bold;
}}

h2 
{{
	font-size: {3}pt;
	letter-spacing: -.5px;
}}

h2 span
{{
	font-size:smaller;
}}	

h3
{{
	text-transform:capitalize;
	font-weight: bolder;
	color: #184366;    
    font-size: {3}pt;
}}

td  
{{
	text-align:left;
	vertical-align: top; 
}}


 .infobox, .successbox, .warningbox, .errorbox, .validationbox {{  
     font-family:Arial, Helvetica, sans-serif;   
     font-size:13px;
     border: 1px solid;  
     margin: 10px 0px;  
     padding:15px 10px 15px 50px;  
     background-repeat: no-repeat;  
     background-position: 10px center;  
 }}  
 .infobox {{  
     color: 00529B;  
     background-color: BDE5F8;  
     background-image: url('INFOblue.png');  
 }}  
 .successbox {{  
     color: 4F8A10;  
     background-color: DFF2BF;  
     background-image:url('INFOgreen.png');  
 }}  
 .warningbox {{  
     color: 9F6000;  
     background-color: FEEFB3;  
     background-image: url('INFOorange.png');  
 }}  
 .errorbox {{  
     color: D8000C;  
     background-color: FFBABA;  
     background-image: url('CANCELred.png');  
 }} 



.litehighlight
{{
	background-color:  #f3f3f3;
}}

.CloseButton
{{
float:right;
padding:0 5 0 20;
margin:0 5 0 0;
background-image: url('RedX.png'); 
background-repeat: no-repeat;
cursor:pointer;
}}

.MapNotice
{{

padding:0 5 0 20;
margin:0 5 0 0;
background-image: url('map.png'); 
background-repeat: no-repeat;
cursor:pointer;

}}


.NextPreviousWrapper
{{
float:right;
cursor:pointer;
}}

.LeftButton
{{
padding:0 0 0 15;
background-image: url('Left.png'); 
background-repeat: no-repeat;
background-position: center left;
}}

.RightButton
{{
padding:0 17 0 0;
background-image: url('Right.png'); 
background-repeat: no-repeat;
background-position: center right;
}}

.DownloadButton
{{
padding:0 0 0 18;
background-image: url('web.png'); 
background-repeat: no-repeat;
background-position: center left;
}}

.emphasis
{{
   font-weight:bold;
}}

.highlight
{{
	background-color:#FFD7A2;
    text-decoration: none;
    color: {5};
}}

p.SearchResult
{{
     margin-top: 0px;
     margin-bottom: 7px;
     text-indent: -55px;
     padding-left: 55px
}}

/*  SPECIAL: GEEK, HEBREW  */
.greek, table.greek tr td a,table.greek tr td ,span.greek a
{{
	FONT-FAMILY:BSTGreek;
    font-size:{2}pt;
}}

.hebrew ,table.hebrew tr td a,table.hebrew tr td,span.hebrew a
{{
	FONT-FAMILY:BSTHebrew;
    font-size:{2}pt; 
}}

@media print {{

.highlight
{{
	background-color:white;
}}

.NextPreviousWrapper
{{
    display:none;
}}

.DownloadButton
{{
   display:none;
}}

.RightButton
{{
   display:none;
}}

.LeftButton
{{
   display:none;
}}

}}

</style>
", fontSizePoints, fontName, header1FontSize, header2FontSize, backgroundColor, fontColor);

                return css;
            }
        }

		public static void RefreshCSS()
		{
			// Only clears the cache. The stylesheet itself is rebuilt on the next GetStyleCSS
			// call.
			lock (padlock)
				css = string.Empty;
		}
    }
}
