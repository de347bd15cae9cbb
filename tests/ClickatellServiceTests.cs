/*
 * Tests ClickatellService against a local HttpListener that plays the gateway at WebAddress. Send
 * starts a message, takes its one request, answers with a chosen status and returns the requested
 * path and query.
 */
using System.Net;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Platform.Sms.Tests
{
    /// <summary>
    /// An HttpListener stands for the gateway.
    /// </summary>
    public class ClickatellServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the Username change in FollowsChanges
        /// reaches no other test.
        /// </summary>
        private readonly IConfigurationRoot _Configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["WebAddress"] = "http://127.0.0.1:5731/send?old=1", ["Username"] = "u", ["Password"] = "p", ["ApiID"] = "7"
        }).Build();
        private readonly ISmsService _Sms;

        public ClickatellServiceTests()
        {
            _Sms = new ServiceCollection().Configure<ClickatellSettings>(_Configuration)
                .AddSingleton<ISmsService, ClickatellService>().BuildServiceProvider().GetRequiredService<ISmsService>();
        }

        private async Task<string> Send(int status = 200)
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:5731/");
            listener.Start();
            // Not awaited yet: the request must reach the listener first, and awaiting here would
            // hang because the response is only sent below.
            var send = _Sms.SendMessage("+44 1&2", "a b=c");
            var context = await listener.GetContextAsync();
            context.Response.StatusCode = status;
            context.Response.Close();
            // Awaited after the response is closed, so a failure such as status 500 surfaces from
            // Send.
            await send;
            return context.Request.RawUrl;
        }

        [Fact]
        public async Task SendsOneGet()
        {
            // The old=1 query of WebAddress is dropped, and "+44 1&2" becomes %2B44%201%262.
            Assert.Equal("/send?user=u&password=p&api_id=7&to=%2B44%201%262&text=a%20b%3Dc", await Send());
        }

        [Fact]
        public async Task FollowsChanges()
        {
            _Configuration["Username"] = "v";
            // Setting a key fires no change token; Reload does, so the bound options see the new
            // Username.
            _Configuration.Reload();
            Assert.StartsWith("/send?user=v&", await Send());
        }

        [Fact]
        public async Task ThrowsOnFailure()
        {
            // No listener is running yet, so this request cannot connect.
            await Assert.ThrowsAsync<HttpRequestException>(() => _Sms.SendMessage("1", "x"));
            await Assert.ThrowsAsync<HttpRequestException>(() => Send(500));
        }
    }
}
