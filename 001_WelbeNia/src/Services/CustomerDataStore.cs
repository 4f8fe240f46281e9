/*
 * Builds read paths for customers under the mobile namespace. Lists come from getpatroncustomers
 * with an optional query string, and a single customer from customers/{id}. Writes throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    public class CustomerDataStore : BaseDataStore<Customer>
    {
        public override string Namespace => "mobile";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("getpatroncustomers");

            if (queryParams != null)
            {
                sb.Append("?");

                foreach (KeyValuePair<string, string> entry in queryParams)
                {
                    // Every pair is followed by "&", so a = 1, b = 2 gives
                    // "getpatroncustomers?a=1&b=2&" in enumeration order. An empty dictionary
                    // leaves a bare "?". Keys and values are not escaped.
                    sb.Append(entry.Key).Append("=").Append(entry.Value).Append("&");
                }
            }
            
            return sb.ToString();
        }

        public override string GetPath(string id)
        {
            return $"customers/{id}";
        }

        public override string UpdatePath(Customer item)
        {
            throw new NotImplementedException();
        }

        public override string AddPath(Customer item)
        {
            throw new NotImplementedException();
        }

        public override string DeletePath(string id)
        {
            throw new NotImplementedException();
        }
    }
}
