// Stand-in for the maker's registration web service (Bible.WebService.RegisterUser), written from the program's calls.
// Registering is signing in to the maker's customer list, which cannot be had: the stand-in accepts the address and
// records it nowhere (the program itself keeps it in its settings and its registration file).
using System;

namespace Bible.WebService.RegisterUser
{
    public class RegisterWeb
    {
        /// <summary>Registers a trial user by email; an empty address is refused as the service would.</summary>
        public void AddCustomerTrialHelper(string email)
        {
            if (string.IsNullOrEmpty(email) || email.Trim().Length == 0)
            {
                throw new ArgumentException("An email address is needed to register.", "email");
            }
        }
    }
}
