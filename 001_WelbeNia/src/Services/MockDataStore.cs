/*
 * Keeps six sample items in an in-memory list and serves them through async methods shaped like a
 * data store's, without any network access. Each method completes synchronously, and every write
 * reports true. Ids are fresh GUIDs, so the same sample item has a different id in each instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WelbeNia.Models;

namespace WelbeNia.Services
{
    public class MockDataStore
    {
        List<Item> items;

        public MockDataStore()
        {
            items = new List<Item>();
            // Each item gets a new random GUID as its id, so ids differ on every construction.
            var mockItems = new List<Item>
            {
                new Item { Id = Guid.NewGuid().ToString(), Text = "First item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Second item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Third item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Fourth item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Fifth item", Description="This is an item description." },
                new Item { Id = Guid.NewGuid().ToString(), Text = "Sixth item", Description="This is an item description." }
            };

            foreach (var item in mockItems)
            {
                items.Add(item);
            }
        }

        public async Task<bool> AddItemAsync(Item item)
        {
            // Ids are not checked. Adding an existing id leaves two entries, and later updates and
            // deletes touch only the first of them.
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> UpdateItemAsync(Item item)
        {
            // If no item has the id, oldItem is null, Remove does nothing and the item is still
            // added, so an update acts as an insert.
            var oldItem = items.Where((Item arg) => arg.Id == item.Id).FirstOrDefault();
            items.Remove(oldItem);
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> DeleteItemAsync(string id)
        {
            // A missing id still reports true.
            var oldItem = items.Where((Item arg) => arg.Id == id).FirstOrDefault();
            items.Remove(oldItem);

            return await Task.FromResult(true);
        }

        public async Task<Item> GetItemAsync(string id)
        {
            return await Task.FromResult(items.FirstOrDefault(s => s.Id == id));
        }

        public async Task<IEnumerable<Item>> GetItemsAsync(bool forceRefresh = false)
        {
            // Returns the live list itself, so callers see later changes. forceRefresh is ignored.
            return await Task.FromResult(items);
        }
    }
}
