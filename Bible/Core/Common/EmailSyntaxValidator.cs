using System;
using System.Text.RegularExpressions;

namespace Bible.Core.Common
{
    /// <summary>
    /// Checks that an email address is written as one: a user name, '@', and a domain name
    /// </summary>
    public class EmailSyntaxValidator
    {
        #region Data
        // the user name: words of letters, digits and the signs mail allows, joined by single dots
        private const string UserPattern = @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*\z";
        // one part of the domain name: letters, digits and inner hyphens
        private const string LabelPattern = @"^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\z";
        // a top-level domain: two letters or more
        private const string TopLevelPattern = @"^[A-Za-z]{2,}\z";

        private readonly bool isValid;
        #endregion

        #region Constructor
        /// <param name="Email">the address as typed (spaces around it are ignored)</param>
        /// <param name="TLDRequired">true when the domain must end in a top-level domain (name.com, not just name)</param>
        public EmailSyntaxValidator(string Email, bool TLDRequired)
        {
            // A null address is taken as empty, which is invalid.
            isValid = Validate((Email ?? "").Trim(), TLDRequired);
        }
        #endregion

        #region Properties
        public bool IsValid
        {
            get { return isValid; }
        }
        #endregion

        private static bool Validate(string email, bool tldRequired)
        {
            // Limits are 254 characters in all and 64 for the user name.
            if (email.Length == 0 || email.Length > 254)
                return false;

            // The split is at the last '@', so an earlier '@' ends up in the user name and fails
            // UserPattern. at <= 0 covers no '@' or nothing before it.
            int at = email.LastIndexOf('@');
            if (at <= 0 || at == email.Length - 1)
                return false;

            string user = email.Substring(0, at);
            string domain = email.Substring(at + 1);

            if (user.Length > 64 || !Regex.IsMatch(user, UserPattern))
                return false;

            // Split keeps empty parts, so "a..b", ".a" and "a." each give an empty label, which
            // fails LabelPattern.
            string[] labels = domain.Split('.');
            foreach (string label in labels)
            {
                if (!Regex.IsMatch(label, LabelPattern))
                    return false;
            }

            // Without this rule "user@localhost" passes. With it there must be a dot, and the last
            // label must be letters, e.g. "com".
            if (tldRequired)
                return labels.Length > 1 && Regex.IsMatch(labels[labels.Length - 1], TopLevelPattern);

            return true;
        }
    }
}
