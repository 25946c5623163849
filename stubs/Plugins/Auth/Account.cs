// Stand-in for Xamarin.Auth.Account: a user name with string properties (the apps keep the token there and
// store accounts as JSON).
using System.Collections.Generic;

namespace Xamarin.Auth
{
    public class Account
    {
        public Account()
        {
        }

        public Account(string username)
        {
            Username = username;
        }

        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }
}
