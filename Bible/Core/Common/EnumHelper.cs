using System;
using System.Text;

namespace Bible.Core.Common
{
    public class EnumHelper
    {
        /// <summary>
        /// Reads an enum member from its name, ignoring case
        /// </summary>
        public static T ConvertFromString<T>(string Value)
        {
            // Throws on null, on an empty name and on a name that is not a member. A number string
            // such as "5" parses even when no member has that value.
            return (T)Enum.Parse(typeof(T), Value.Trim(), true);
        }

        /// <summary>
        /// "InCurrentBook" becomes "In Current Book"
        /// </summary>
        public static string GetTitleCaseSpacedName(Enum Value)
        {
            string name = Value.ToString();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                // Every capital starts a new word, so "HTMLView" becomes "H T M L View".
                if (i > 0 && char.IsUpper(name[i]))
                    sb.Append(' ');
                sb.Append(i == 0 ? char.ToUpper(name[i]) : name[i]);
            }
            return sb.ToString();
        }
    }
}
