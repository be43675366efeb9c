namespace Bible.SmartParts.Core.References.ReferenceInfoHelpers
{
    /// <summary>
    /// This describes the Kind of Reference that is currently on display. 
    /// </summary>
    public enum ReferenceKind
    {
        /// <summary>
        /// Declaration order sets the values: Chapter 0, Lookup 1, Normal 2.
        /// </summary>
        Chapter,  //chapter based work - e.g. commentary
        Lookup,   // lookup based work - e.g. dictionary or systamatic theology or biography
        Normal    // Normal reference material
    }
}
