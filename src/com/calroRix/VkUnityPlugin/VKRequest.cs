/*
 * Holds one request's URL, response, error, retry count, callback and extra data. Setting url
 * clears fullurl, so any full URL built earlier is dropped when the base URL changes.
 */
using System;

namespace com.calroRix.VkUnityPlugin
{
    [Serializable]
    public class VKRequest
    {
        public string url
        {
            set
            {
                this._url = value;
                this.fullurl = string.Empty;
            }
            get
            {
                return this._url;
            }
        }

        public string response;
        public Error error;
        public int attempt;
        public Action<VKRequest> CallBackFunction;
        public object[] data;
        public bool needsToBeeConfirmed;
        private string _url = string.Empty;
        public string fullurl = string.Empty;
    }
}
