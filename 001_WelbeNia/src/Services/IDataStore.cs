/*
 * Asynchronous create, read, update and delete over T keyed by string id; listing may force a
 * refresh and take query parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelbeNia.Services
{
    public interface IDataStore<T>
    {
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false, Dictionary<string, string> queryParams = null);
        Task<T> GetItemAsync(string id);
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(string id);
    }
}
