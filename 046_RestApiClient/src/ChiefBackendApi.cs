using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using RestSharp;

namespace RestApiClient
{
    /// <summary>
    /// The Chief backend (plug-in accounts) under ServerInfo.ApiHost: which of the named plug-ins the device account
    /// has not bought.
    /// </summary>
    public class ChiefBackendApi
    {
        public const string CHECK_PURCHASED_PLUGIN = "/api/chief/plugins/purchased";

        private readonly RestClient client;

        public ChiefBackendApi(string apiHost)
        {
            client = new RestClient(apiHost);
        }

        /// <summary>The plug-ins of the list that clientId has not purchased (empty when all are).</summary>
        public List<CheckPurchasedPluginResponseData> CheckPurchasedPlugin(string clientId, List<string> plugins)
        {
            var request = new RestRequest(CHECK_PURCHASED_PLUGIN, Method.POST);
            request.AddParameter("application/json", JsonConvert.SerializeObject(new { client_id = clientId, plugin_names = plugins }), ParameterType.RequestBody);
            var response = client.Execute(request);
            if (response.ErrorException != null)
                throw response.ErrorException;
            if (response.StatusCode != HttpStatusCode.OK)
                throw new Exception((int)response.StatusCode + " " + response.StatusDescription);
            return JsonConvert.DeserializeObject<List<CheckPurchasedPluginResponseData>>(response.Content);
        }
    }

    public class CheckPurchasedPluginResponseData
    {
        public string plugin_name { get; set; }
        public bool is_purchased { get; set; }
    }
}
