/*
 * Holds an auth token with its owner and expiry, plus the fields used to register a user,
 * including a customer code and a terms version stored as a double.
 */
using System;

namespace WelbeNia.Models
{
    public class AuthToken
    {
        public AuthToken()
        {

        }

        public string Id { get; set; }

        public string Username { get; set; }
        
        public string Token { get; set; }

        public DateTime Expiration { get; set; }
    }

    public class RegistrationInfo
    {
        public RegistrationInfo()
        { }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string CustomerCode { get; set; }

        public double TOSVersion { get; set; }
    }
}
