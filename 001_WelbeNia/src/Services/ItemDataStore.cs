/*
 * Maps every item operation onto one resource under the mobile namespace: the collection at
 * api/item and each item at api/item/{id}. Update and delete reuse the single-item path, and add
 * reuses the collection path.
 */
using System.Collections.Generic;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    public class ItemDataStore : BaseDataStore<Item>
    {
        public override string Namespace => "mobile";

        public override string GetPath(Dictionary<string, string> queryParams)
        {
            return "api/item";
        }

        public override string GetPath(string id)
        {
            return $"api/item/{id}";
        }

        public override string UpdatePath(Item item)
        {
            return GetPath(item.Id);
        }

        public override string AddPath(Item item)
        {
            // The empty dictionary only selects the list overload; that overload ignores its
            // contents.
            return GetPath(new Dictionary<string, string>());
        }

        public override string DeletePath(string id)
        {
            return GetPath(id);
        }
    }
}
