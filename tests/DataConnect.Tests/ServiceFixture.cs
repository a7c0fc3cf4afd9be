using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.Core.Auth.Interface;
using SYSADEX.SDK.DataConnect;
using Xunit;

namespace DataConnect.Tests
{
    /// <summary>
    /// Starts the service's stand-in in-process on a free loopback port.
    /// </summary>
    public class ServiceFixture : IAsyncLifetime
    {
        private WebApplication app;

        public string Address { get; private set; }

        public async Task InitializeAsync()
        {
            app = DataConnectService.Program.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await app.StartAsync();
            Address = app.Urls.First();
        }

        public async Task DisposeAsync() => await app.DisposeAsync();

        /// <summary>
        /// A user that no other test has used.
        /// </summary>
        public static string NewUser() => "user-" + Guid.NewGuid().ToString("N");

        public DataConnectClient Client(string user, string serviceToken = "service-token") =>
            new DataConnectClient(Address, new Keys(user, serviceToken));

        public DataConnectAsyncClient AsyncClient(string user, string serviceToken = "service-token") =>
            new DataConnectAsyncClient(Address, new Keys(user, serviceToken));
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }

    /// <summary>
    /// The caller's key provider: the user's token and the service token.
    /// </summary>
    public class Keys : IAuthKeyProvider
    {
        private readonly string user, service;

        public Keys(string user, string service)
        {
            this.user = user;
            this.service = service;
        }

        public UserAuthKey provideUserAuthKey() => new UserAuthKey { Token = user };

        public ServiceAuthKey provideServiceAuthKey() => new ServiceAuthKey { Token = service };
    }
}
