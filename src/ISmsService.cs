/*
 * Contract for sending one text message to a number, completed asynchronously.
 */
using System.Threading.Tasks;

namespace Platform.Sms
{
    public interface ISmsService
    {
        Task SendMessage(string number, string message);
    }
}
