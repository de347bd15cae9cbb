/*
 * Settable settings read through the options monitor; the sender copies them at startup and on
 * each change.
 */
namespace Platform.Sms
{
    public class ClickatellSettings : IClickatellSettings
    {
        public string WebAddress { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ClientID { get; set; }
        public string ApiID { get; set; }
    }
}
