// Stand-in for the engine's web requests and device information (UnityEngine): WWW makes a real
// HTTP request through HttpClient, and SystemInfo reads this machine's own values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>A GET, or a POST of the form, started at once; done when the answer comes.</summary>
    public class WWW
    {
        readonly Task<(string error, byte[] body)> request;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form) { request = Send(url, form); }

        static async Task<(string, byte[])> Send(string url, WWWForm form)
        {
            try
            {
                using var client = new HttpClient();
                using var answer = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                var body = await answer.Content.ReadAsByteArrayAsync();
                return ((int)answer.StatusCode >= 400 ? (int)answer.StatusCode + " " + answer.ReasonPhrase : null, body);
            }
            catch (Exception e)
            {
                return (e.Message, new byte[0]);
            }
        }

        public bool isDone => request.IsCompleted;
        public string error => request.Result.error;
        public string text => System.Text.Encoding.UTF8.GetString(request.Result.body);
        public Texture2D texture => Texture2D.Decode(request.Result.body);
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    /// <summary>This machine's values; it has no graphics device, so its id is 0, as the engine gives then.</summary>
    public static class SystemInfo
    {
        const string productName = "/sys/class/dmi/id/product_name";
        public static int graphicsDeviceID => 0;
        public static string deviceModel => File.Exists(productName) ? File.ReadAllText(productName).Trim() : RuntimeInformation.OSArchitecture.ToString();
        public static string deviceName => Environment.MachineName;
        public static DeviceType deviceType => DeviceType.Desktop;
        public static string operatingSystem => RuntimeInformation.OSDescription;
    }
}
