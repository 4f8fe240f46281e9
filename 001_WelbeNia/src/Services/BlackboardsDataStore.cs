/*
 * Serves the same role as BlackboardDataStore with different list paths: only the MySpots path
 * carries the page, and a city is sent as a single path segment. An extra GetPath overload maps a
 * PathType to a lowercase path with a trailing slash. That overload is not an override, so the
 * base store never calls it. Writes throw.
 */
using System;
using System.Collections.Generic;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    public class BlackboardsDataStore : BaseDataStore<BlackboardDetails>
    {
        public override string Namespace => "mobile";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            string path = string.Empty;
            // Page is required even for branches that ignore it, because a missing key throws here
            // first.
            string page = queryParams["Page"].ToString();

            if (queryParams.ContainsKey("City") && queryParams["City"] == "MySpots")
            {
                path = $"GetMySpotBlackboards/{page}";
            }
            else if (queryParams.ContainsKey("City") && queryParams["City"] == "MyFavorites")
            {
                // The page is not used here, unlike in the MySpots branch.
                path = "GetFavoriteBlackboards";
            }
            else if (queryParams.ContainsKey("City"))
            {
                var city = queryParams["City"].ToString();
                // For example, City "Austin" gives "GetBlackboards/Austin". The city text is
                // inserted as is, without URL encoding.
                path = $"GetBlackboards/{city}";
            }

            return path;
        }

        public override string GetPath(string city)
        {
            return $"getblackboards/{city}";
        }

        public string GetPath(PathType type)
        {
            switch (type)
            {
                case PathType.GetCities:
                    return "getblackboardcities/";
                case PathType.GetFavorites:
                    return "getfavoriteblackboards/";
                case PathType.GetMySpots:
                    return "getmyspotblackboards/";
                // Reached only by a value outside the three named members, such as a cast integer.
                default:
                    return "unknown";
            }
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
        
        /// <summary>
        /// Values fixed at 0 to 2; GetCities is the default value of the enum.
        /// </summary>
        public enum PathType
        {
            GetCities = 0,
            GetMySpots = 1,
            GetFavorites = 2
        }
    }
}
