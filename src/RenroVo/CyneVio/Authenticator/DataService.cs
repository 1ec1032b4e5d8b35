using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RenroVo.CyneVio.Authenticator.My;
using RestSharp;

namespace RenroVo.CyneVio.Authenticator
{
    /// <summary>
    /// Calls to the back end API. Each row class is a resource named after the class:
    /// GET api/{Class}?Field=value, POST api/{Class} and PUT api/{Class}. A failed call gives null.
    /// </summary>
    public static class DataService
    {
        internal static async Task<List<T>> GetAsync<T>(string field, string value)
        {
            RestClient client = new RestClient(Settings.Default.BackEndUrl);
            IRestRequest request = new RestRequest("api/" + typeof(T).Name, Method.GET).AddQueryParameter(field, value);
            IRestResponse<List<T>> response = await client.ExecuteAsync<List<T>>(request);
            return response.IsSuccessful ? response.Data : null;
        }

        internal static async Task<T> SendAsync<T>(T row, Method method) where T : class
        {
            RestClient client = new RestClient(Settings.Default.BackEndUrl);
            IRestRequest request = new RestRequest("api/" + typeof(T).Name, method).AddJsonBody(row);
            IRestResponse<T> response = await client.ExecuteAsync<T>(request);
            return response.IsSuccessful ? response.Data : null;
        }

        /// <summary>
        /// The item registered to a tag: the tag master by its UID, then the item by the master's Id.
        /// </summary>
        public static async Task<Item> GetItemByTagIdAsync(string tagUID)
        {
            dbRFIDTagMaster master = (await GetAsync<dbRFIDTagMaster>("TagUID", tagUID))?.FirstOrDefault();
            if (master == null)
                return null;
            return (await GetAsync<Item>("RFIDKey", master.Id.ToString()))?.FirstOrDefault();
        }

        /// <summary>
        /// The tag master of a UID, or a new one (Id 0) when the tag has none.
        /// </summary>
        public static async Task<dbRFIDTagMaster> GetRfidTagMasterAsync(string tagUID)
        {
            return (await GetAsync<dbRFIDTagMaster>("TagUID", tagUID))?.FirstOrDefault() ?? new dbRFIDTagMaster();
        }

        public static Task<RFTagEncrypt> SaveTagEncryptAsync(RFTagEncrypt tagEncrypt)
        {
            return SendAsync(tagEncrypt, Method.POST);
        }

        public static Task<dbRFIDTagMaster> CreateRfidTagMasterAsync(dbRFIDTagMaster master)
        {
            return SendAsync(master, Method.POST);
        }

        public static Task<dbRFIDTagMaster> UpdateRfidTagMasterAsync(dbRFIDTagMaster master)
        {
            return SendAsync(master, Method.PUT);
        }

        public static Task<Item> CreateItemAsync(Item item)
        {
            return SendAsync(item, Method.POST);
        }
    }

    /// <summary>
    /// The form's generic access to the back end's rows.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// The rows of class T matching a "Field=value" filter.
        /// </summary>
        public Task<List<T>> ExecuteToListAsync<T>(string filter)
        {
            string[] parts = filter.Split(new[] { '=' }, 2);
            return DataService.GetAsync<T>(parts[0], parts[1]);
        }

        public Task<T> InsertAsync<T>(T row) where T : class
        {
            return DataService.SendAsync(row, Method.POST);
        }
    }
}
