// Stand-in for the SCADA web service: hosts the in-memory farm over HTTP, routed on the path from "/api/" on.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WebService
{
    public static class FarmServer
    {
        /// <summary>
        /// The login answer's Error for a wrong user name or password.
        /// </summary>
        public const string InvalidLogin = "Invalid user name or password.";

        /// <summary>
        /// Builds the server from command-line style arguments: --urls URL and optionally --farm PATH
        /// (default: farm.json beside the assembly).
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var farm = Farm.Load(builder.Configuration["farm"] ?? Path.Combine(AppContext.BaseDirectory, "farm.json"));
            var app = builder.Build();
            app.MapMethods("{**path}", new[] { "GET", "POST" }, async (HttpContext context) =>
            {
                string route = context.Request.Path.Value ?? string.Empty;
                int index = route.IndexOf("/api/", StringComparison.OrdinalIgnoreCase);
                if (index < 0)
                {
                    return Results.NotFound();
                }

                var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var pair in context.Request.Query)
                {
                    parameters[pair.Key] = pair.Value.ToString();
                }
                if (context.Request.HasFormContentType)
                {
                    foreach (var pair in await context.Request.ReadFormAsync())
                    {
                        parameters[pair.Key] = pair.Value.ToString();
                    }
                }
                return farm.Handle(route.Substring(index + 5).ToLowerInvariant(), parameters);
            });
            return app;
        }

        /// <summary>
        /// Creates and starts the server on url (port 0 picks a free port; see app.Urls). Stop it
        /// with StopAsync/DisposeAsync; a new Start on the same url begins again from the farm file.
        /// </summary>
        public static WebApplication Start(string url, string farmPath = null)
        {
            var app = Create(farmPath == null ? new[] { "--urls", url } : new[] { "--urls", url, "--farm", farmPath });
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }
    }
}
