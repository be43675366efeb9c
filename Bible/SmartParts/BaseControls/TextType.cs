namespace Bible.SmartParts.BaseControls
{
    /// <summary>
    /// Text type the def as 
    /// </summary>
    public enum TextType
    {
        /// <summary>
        /// A simple text
        /// </summary>
        Text,
        /// <summary>
        /// an HTML type page
        /// </summary>
        HTML
    }
}
