/*
 * Languages numbered implicitly from 0 in declaration order, so inserting a member anywhere but
 * the end shifts the value of every later member.
 */
namespace Bible.Core.Enums
{
    public enum LanguageType
    {
        English,
        Arabic,
        Chinese,
        Danish,
        Dutch,
        French,
        German,
        Italian,
        Korean,
        Norwegian,
        Portuguese,
        Russian,
        Spanish,
        Swedish,
        Thai,
        Finnish,
        HebrewGreek,        //Hebrew - Greek

        Latin,
        Bulgarian,
        Afrikaans,
        Cebuano,
        Haitian_Creole,
        Hungarian,
        Indonesian,
        Maori,
        Hebrew,             //Hebrew - right to left
    }
}
