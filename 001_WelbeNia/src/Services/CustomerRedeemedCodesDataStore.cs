/*
 * Builds paths for CustomerRedeemedCodes items that match CustomerDataStore's exactly:
 * getpatroncustomers with an optional query string for lists, and customers/{id} for one item. The
 * requests sent are therefore the same as for customers; only the type the response is
 * deserialized into differs. Writes throw.
 */
using WelbeNia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WelbeNia.Services
{
    public class CustomerRedeemedCodesDataStore : BaseDataStore<CustomerRedeemedCodes>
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
                    // A trailing "&" follows every pair. A null dictionary means no "?" is added,
                    // while an empty one leaves a bare "?".
                    sb.Append(entry.Key).Append("=").Append(entry.Value).Append("&");
                }
            }

            return sb.ToString();
        }

        public override string GetPath(string id)
        {
            return $"customers/{id}";
        }

        public override string UpdatePath(CustomerRedeemedCodes item)
        {
            throw new NotImplementedException();
        }

        public override string AddPath(CustomerRedeemedCodes item)
        {
            throw new NotImplementedException();
        }

        public override string DeletePath(string id)
        {
            throw new NotImplementedException();
        }
    }
}
