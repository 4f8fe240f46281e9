/*
 * Builds promotion paths under the mobile namespace. Lists are split into active and historical by
 * the Active query entry, and single promotions are fetched by id. Writes throw.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using WelbeNia.Models;
using Newtonsoft.Json.Linq;

namespace WelbeNia.Services
{
    public class PromotionDataStore : BaseDataStore<Promotion>
    {
        public override string Namespace => "mobile";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            // Page is mandatory, so a null dictionary or a missing Page key throws.
            var page = queryParams["Page"].ToString();
            
            // true.ToString() is "True", so only that exact text selects active promotions. For
            // example, Page "1" with Active "True" gives "GetActivePromotions/1", while "true" or
            // a missing key gives "GetHistoricalPromotions/1".
            if (queryParams.ContainsKey("Active") && queryParams["Active"] == true.ToString())
            {
                return $"GetActivePromotions/{page}";
            }
            else
            {
                return $"GetHistoricalPromotions/{page}";
            }
        }

        public override string GetPath(string id)
        {
            return $"promotions/{id}";
        }

        public override string UpdatePath(Promotion item)
        {
            throw new NotImplementedException();
        }

        public override string AddPath(Promotion item)
        {
            throw new NotImplementedException();
        }

        public override string DeletePath(string id)
        {
            throw new NotImplementedException();
        }
    }
}
