/*
 * Sends an SMS by issuing an HTTP GET to the configured address, with the credentials, recipient
 * and text in the query string. Settings are copied into fields when the service is built and
 * again whenever the options monitor reports a change, so each send uses the latest values.
 */
using Microsoft.Extensions.Options;
using Platform.Uri;
using System.Net.Http;
using System.Threading.Tasks;

namespace Platform.Sms
{
    public class ClickatellService : ISmsService
    {
        private string _WebAddress;
        private string _Username;
        private string _Password;
        private string _ClientID;
        private string _ApiID;

        public ClickatellService(IOptionsMonitor<ClickatellSettings> settings)
        {
            // The change handler is registered first so later reloads refresh the fields, then
            // called once directly to load the current values.
            settings.OnChange(OnSettingsChanged);
            OnSettingsChanged(settings.CurrentValue, null);
        }

        private void OnSettingsChanged(ClickatellSettings settings, string name)
        {
            _WebAddress = settings.WebAddress;
            _Username = settings.Username;
            _Password = settings.Password;
            _ClientID = settings.ClientID;
            _ApiID = settings.ApiID;
        }

        public async Task SendMessage(string number, string message)
        {
            NetUri uri = _WebAddress;
            // A new query object is set before the parameters are added.
            uri.Query = new NetUriQuery();
            uri.Query["user"] = _Username;
            uri.Query["password"] = _Password;
            uri.Query["api_id"] = _ApiID;
            uri.Query["to"] = number;
            uri.Query["text"] = message;
            using HttpClient http = new HttpClient();
            using var response = await http.GetAsync(uri.ToString());
            // A non-success status throws, which faults the returned task.
            response.EnsureSuccessStatusCode();
            await response.Content.ReadAsStringAsync();
        }
    }
}
