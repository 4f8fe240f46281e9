/*
 * Reads and saves the user's settings under the mobilesettings namespace. GetItemAsync fetches
 * Settings whatever id is given, and saving goes through AddItemAsync, which posts to
 * UpdateSettings. The list, update and delete paths throw.
 */
using System;
using System.Collections.Generic;
using WelbeNia.Helpers;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    public class MobileSettingsDataStore : BaseDataStore<MobileSettings>
    {
        public override string Namespace => "mobilesettings";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            throw new NotImplementedException();
        }

        public override string GetPath(string id)
        {
            // The id is ignored, but the base GetItemAsync still needs a non-null id before it
            // sends the request.
            return "Settings";
        }

        public override string UpdatePath(MobileSettings item)
        {
            throw new NotImplementedException();
        }

        public override string AddPath(MobileSettings item)
        {
            return "UpdateSettings";
        }

        public override string DeletePath(string id)
        {
            throw new NotImplementedException();
        }
    }
}
