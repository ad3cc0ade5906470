using System.Linq;
using CyraTor.Infrastructure;
using CyraTor.Protocol.Application;
using CyraTor.Server;
using Xunit;

namespace CyraTor.Tests
{
    [Collection("Client")]
    public class StartAndSignInTests
    {
        private readonly StandInServer _server;
        private readonly ServerFixture _fixture;

        public StartAndSignInTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            _fixture = fixture;
        }

        [Fact]
        public void ClientConnectsAndSignsInWithThePinFromTheServer()
        {
            using (var harness = new ClientHarness())
            {
                var connect = harness.ConnectAsync();
                if (!connect.Wait(20000))
                {
                    throw new System.Exception(string.Join("\n", harness.Resolve<Prism.Logging.ILoggerFacade>() is TestLogger l ? l.Lines : new System.Collections.Generic.List<string>()) + "\nSERVER:\n" + _fixture.Log);
                }
                var result = connect.Result;
                Assert.True(result.Success, result.Error.ToString());
                var client = harness.Resolve<CyraTorClient>();
                Assert.True(client.IsConnected);
                Assert.False(client.IsAuthorized);

                var phone = "+15550001";
                Assert.True(client.GetPinToAuthorizeAsync(new GetPinToAuthorizeRequest { PhoneNumber = phone, Locale = "en" }).Result.Success);
                string pin;
                lock (_server.State.Sync)
                {
                    pin = _server.State.Pins[phone];
                }
                var signIn = client.AuthorizeAsync(new AuthorizeRequest(harness.Device) { PhoneNumber = phone, Pin = pin }).Result;
                Assert.True(signIn.Success, signIn.Error.ToString());
                Assert.True(client.IsAuthorized);
            }
        }
    }
}
