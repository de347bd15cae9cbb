namespace Platform.Sms
{
    /// <summary>
    /// Configuration values read by ClickatellService, including on each change notification.
    /// </summary>
    public class ClickatellSettings
    {
        public string WebAddress { get; }
        public string Username { get; }
        public string Password { get; }
        public string ClientID { get; }
        public string ApiID { get; }
    }
}
