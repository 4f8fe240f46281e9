/*
 * Chooses server paths for reading blackboards under the mobile namespace; the add, update and
 * delete paths throw. The list path depends on the City entry: two reserved values select the
 * user's own lists, and any other value is sent as a city together with the page.
 */
using System;
using System.Collections.Generic;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    public class BlackboardDataStore : BaseDataStore<BlackboardDetails>
    {
        public override string Namespace => "mobile";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            string path = string.Empty;
            // Page is read first and unconditionally, so a null dictionary or one without a Page
            // key throws before any branch runs.
            string page = queryParams["Page"].ToString();

            if(queryParams.ContainsKey("City") && queryParams["City"] == "MySpots")
            {
                path = $"GetMySpotBlackboards/{page}";
            }
            else if (queryParams.ContainsKey("City") && queryParams["City"] == "MyFavorites")
            {
                path = $"GetFavoriteBlackboards/{page}";
            }
            else if (queryParams.ContainsKey("City"))
            {
                var city = queryParams["City"].ToString();
                // For example, City "Austin" and Page "2" give
                // "GetBlackboards/city=Austin&page=2". Without a City key the path stays empty.
                path = $"GetBlackboards/city={city}&page={page}";
            }

            return path;
        }

        /// <summary>
        /// Receives whatever id the base store passes to GetItemAsync and places it after
        /// "getblackboards/".
        /// </summary>
        public override string GetPath(string city)
        {
            return $"getblackboards/{city}";
        }

        public override string UpdatePath(BlackboardDetails item)
        {
            throw new NotImplementedException();
        }

        public override string AddPath(BlackboardDetails item)
        {
            throw new NotImplementedException();
        }

        public override string DeletePath(string id)
        {
            throw new NotImplementedException();
        }
    }
}
