// Stand-in for the remote document service that the SDK calls: the real one can't be had here.
// It serves the routes of src/Api/ with its data in memory, reading and writing JSON with
// Newtonsoft as the library does. The bearer token is the user's id (a sign-in stand-in).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace DataConnectService
{
    public class Program
    {
        public static void Main(string[] args) => Build(args).Run();

        /// <summary>
        /// Builds the service; settings: --urls, --ServiceToken, --Quota (bytes).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var store = new Store(app.Configuration["ServiceToken"] ?? "service-token",
                long.Parse(app.Configuration["Quota"] ?? "10737418240"));
            var gate = new SemaphoreSlim(1);
            // One request at a time, so the store needs no locks of its own.
            app.Use(async (context, next) =>
            {
                await gate.WaitAsync();
                try
                {
                    await next();
                }
                catch (ServiceError e)
                {
                    context.Response.StatusCode = e.Status;
                    await context.Response.WriteAsync(e.Message);
                }
                finally
                {
                    gate.Release();
                }
            });
            AssetRoutes.Map(app, store);
            FileRoutes.Map(app, store);
            ProjectRoutes.Map(app, store);
            TreeRoutes.Map(app, store);
            return app;
        }

        public static IResult Json(object value) =>
            Results.Text(JsonConvert.SerializeObject(value), "application/json");

        public static async Task<T> Read<T>(HttpRequest request) =>
            JsonConvert.DeserializeObject<T>(await new StreamReader(request.Body).ReadToEndAsync());
    }

    /// <summary>
    /// An error reply: its status and its body.
    /// </summary>
    public class ServiceError : Exception
    {
        public int Status { get; }

        public ServiceError(int status, string message) : base(message)
        {
            Status = status;
        }
    }
}
