// Stand-in for the app's backend: a member of the programme as the server keeps it.
using System.Collections.Generic;

namespace ApiServer
{
    public class Patron
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool ReceiveEmails { get; set; }
        public bool ReceiveNotifications { get; set; }
        public List<string> Favorites { get; set; } = new List<string>();
    }
}
