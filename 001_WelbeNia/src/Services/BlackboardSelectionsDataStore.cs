/*
 * Supplies the same fixed path, GetBlackboardCities under the mobile namespace, for both list and
 * single-item reads, ignoring any query parameters or id. The add, update and delete paths throw
 * NotImplementedException. Calling those base methods while online with a non-null item or id
 * therefore throws.
 */
using System;
using System.Collections.Generic;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    /// <summary>
    /// Data store to retrieve cities that a patron is following
    /// </summary>
    public class BlackboardSelectionsDataStore : BaseDataStore<BlackboardSelection>
    {
        public override string Namespace => "mobile";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            return "GetBlackboardCities";
        }

        public override string GetPath(string city)
        {
            return "GetBlackboardCities";
        }

        public override string UpdatePath(BlackboardSelection item)
        {
            throw new NotImplementedException();
        }

        public override string AddPath(BlackboardSelection item)
        {
            throw new NotImplementedException();
        }

        public override string DeletePath(string id)
        {
            throw new NotImplementedException();
        }
    }
}
