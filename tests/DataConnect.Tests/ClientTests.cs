/*
 * Checks that clients built without an address take it from the SYSADEX_BASE_ADDRESS environment
 * variable, and that both the sync and async clients report every request to the ISDKLogger. The
 * test class implements that logger itself, collecting each message in lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.DataConnect;
using Xunit;

namespace DataConnect.Tests
{
    /// <summary>
    /// Rules of the base client that the job tests don't reach.
    /// </summary>
    [Collection("service")]
    public class ClientTests : ISDKLogger
    {
        private readonly ServiceFixture service;
        private readonly List<string> lines = new List<string>();

        public ClientTests(ServiceFixture service)
        {
            this.service = service;
        }

        void ISDKLogger.Log(string message) => lines.Add(message);

        [Fact]
        public async Task NullBaseAddress_IsReadFromEnvironment_AndEachRequestIsLogged()
        {
            var keys = new Keys(ServiceFixture.NewUser(), "service-token");
            Environment.SetEnvironmentVariable("SYSADEX_BASE_ADDRESS", service.Address);
            var client = new DataConnectClient(keys, this);
            var asyncClient = new DataConnectAsyncClient(keys, this);
            // The variable is cleared before any call is made, which shows the address is read
            // when each client is constructed, not on each request.
            Environment.SetEnvironmentVariable("SYSADEX_BASE_ADDRESS", null);

            Assert.Single(client.ListRootFolders().Assets);
            Assert.Single((await asyncClient.ListRootFoldersAsync()).Assets);
            string line = $"GET {service.Address}/dhap/dm/svc/api/v3/user/assets 200";
            // One line per call, sync first and then async, each giving the method, the full URL
            // and the status code.
            Assert.Equal(new[] { line, line }, lines);
        }
    }
}
