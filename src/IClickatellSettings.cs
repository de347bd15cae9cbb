/*
 * Read-only view of the SMS gateway settings, implemented by the settable settings class.
 */
namespace Platform.Sms
{
    public interface IClickatellSettings
    {
        string WebAddress { get; }
        string Username { get; }
        string Password { get; }
        string ClientID { get; }
        string ApiID { get; }
    }
}
