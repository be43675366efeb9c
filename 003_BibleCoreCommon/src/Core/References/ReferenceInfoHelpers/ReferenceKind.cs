namespace Bible.SmartParts.Core.References.ReferenceInfoHelpers
{
    public enum ReferenceKind
    {
        Chapter,  //chapter based work - e.g. commentary
        Lookup,   // lookup based work - e.g. dictionary or systamatic theology or biography
        Normal    // Normal reference material
    }
}
