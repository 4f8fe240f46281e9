using WelbeNia.Helpers;
using WelbeNia.Models;
using Newtonsoft.Json;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelbeNia.Services
{
    /// <summary>
    /// T must be a reference type implementing IModel, so null can mean "nothing" and Id is
    /// available for updates.
    /// </summary>
    public abstract class BaseDataStore<T> : IDataStore<T> where T : class, IModel
    {
        /// <summary>
        /// Holds the last list fetched. It starts empty, not null.
        /// </summary>
        IEnumerable<T> items;

        /// <summary>
        /// Name of the controller doing the CRUD operations against the server.
        /// </summary>
        public abstract string Namespace { get; }

        /// <summary>
        /// This method is responsible for assembling an authorized URL with query parameters.
        /// </summary>
        /// <param name="queryParams">URL query parameters.</param>
        /// <returns>Fully qualified URL that an HTTP request will be sent to.</returns>
        public abstract string GetPath(Dictionary<string, string> queryParams);

        /// <summary>
        /// This method is responsible for assembling an authorized URL to get an item by ID.
        /// </summary>
        /// <param name="id">ID of the item.</param>
        /// <returns>Fully qualified URL that an HTTP request will be sent to.</returns>
        public abstract string GetPath(string id);

        /// <summary>
        /// This method is responsible for assembling an authorized URL to update an item.
        /// </summary>
        /// <param name="item">Item to update.</param>
        /// <returns>Fully qualified URL that an HTTP request will be sent to.</returns>
        public abstract string UpdatePath(T item);

        /// <summary>
        /// This method is responsible for assembling an authorized URL to add a new resource on the server.
        /// </summary>
        /// <param name="item">Item to add.</param>
        /// <returns>Fully qualified URL that an HTTP request will be sent to.</returns>
        public abstract string AddPath(T item);

        /// <summary>
        /// This method is responsible for assembling an authorized URL to delete an item.
        /// </summary>
        /// <param name="id">ID of the item to delete.</param>
        /// <returns>Fully qualified URL that an HTTP request will be sent to.</returns>
        public abstract string DeletePath(string id);

        /// <summary>
        /// Subclasses can override this; the default returns the path unchanged. id, item and
        /// queryParams are passed only where the calling operation has them.
        /// </summary>
        public virtual string FormatUrl(string url, string id, T item, object queryParams)
        {
            return url;
        }

        /// <summary>
        /// A fresh Adapter per call picks up the current auth token.
        /// </summary>
        public Adapter GetAdapter()
        {
            return new Adapter(Namespace);
        }

        public BaseDataStore()
        {
            items = new List<T>();
        }

        public async Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false, Dictionary<string, string> queryParams = null)
        {
            // Without forceRefresh, or when offline, the cached list is returned and no request is
            // made.
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                string url = FormatUrl(GetPath(queryParams), null, null, queryParams);
                var response = await GetAdapter().Get<IEnumerable<T>>(url);

                // ResponseObject is null when the request failed or the body did not parse; the
                // cache then stays and is returned, as when offline.
                items = response.ResponseObject ?? items;
            }

            return items;
        }

        public async Task<T> GetItemAsync(string id)
        {
            // A null id or no connection returns null without a request.
            if(id != null && CrossConnectivity.Current.IsConnected)
            { 
                string url = FormatUrl(GetPath(id), null, null, null);
                var response = await GetAdapter().Get<T>(url);

                return response.ResponseObject;
            }

            return null;
        }

        public async Task<bool> AddItemAsync(T item)
        {
            // Offline calls return false and nothing is queued.
            if (item == null || !CrossConnectivity.Current.IsConnected)
            {
                return false;
            }

            // Call the server and add this item
            string url = FormatUrl(AddPath(item), null, item, null);
            var response = await GetAdapter().Post(url, item);
            // A null response means the request threw inside Adapter.
            return response != null && response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdateItemAsync(T item)
        {
            if (item == null || item.Id == null || !CrossConnectivity.Current.IsConnected)
            {
                return false;
            }

            // Call the server and update this item
            string url = FormatUrl(UpdatePath(item), null, item, null);
            // Put<T> never returns null; its IsSuccessStatusCode is false when the request failed.
            var response = await GetAdapter().Put<T>(url, item);
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> DeleteItemAsync(string id)
        {
            if (string.IsNullOrEmpty(id) || !CrossConnectivity.Current.IsConnected)
            {
                return false;
            }

            string url = FormatUrl(DeletePath(id), id, null, null);
            var response = await GetAdapter().Delete(url);

            return response != null && response.IsSuccessStatusCode;
        }
    }
}
