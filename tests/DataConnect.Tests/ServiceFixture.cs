using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.Core.Auth.Interface;
using SYSADEX.SDK.DataConnect;
using SYSADEX.SDK.DataConnect.Model;
using Xunit;

namespace DataConnect.Tests
{
    /// <summary>
    /// Starts the service's stand-in in-process on a free loopback port.
    /// </summary>
    public class ServiceFixture : IAsyncLifetime
    {
        private static readonly HttpClient http = new HttpClient();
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

        /// <summary>
        /// PUTs the text to a presigned address, as the caller does, and returns the ETag.
        /// </summary>
        public static async Task<string> Put(string url, string text)
        {
            var response = await http.PutAsync(url, new StringContent(text));
            response.EnsureSuccessStatusCode();
            return response.Headers.ETag.Tag;
        }

        public static Task<string> Get(string url) => http.GetStringAsync(url);

        /// <summary>
        /// Uploads a file with the text into the folder and returns its id.
        /// </summary>
        public static async Task<string> Upload(DataConnectClient client, string folder, string name, string text)
        {
            var upload = client.GetSecureUploadUrl(new UploadFileInfo { ParentId = folder, FileName = name });
            await Put(upload.UploadUrl, text);
            client.UploadComplete(upload.UploadUrl);
            return upload.AssetId;
        }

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
