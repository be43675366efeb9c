/*
 * Religions as implicitly numbered values, with Christianity as 0.
 */
namespace Bible.Core.Enums
{
    public enum ReligionsEnum
    {
        Christianity
        ,BahaiFaith 
        ,Islam
        ,Hinduism
        ,Buddhism
        ,Judaism
    }
}
