/*
 * Starts the web host with Startup, which registers Razor Pages and session state and then builds
 * the request pipeline. Session middleware sits after routing and before the endpoints, so page
 * handlers such as Ex07's can read HttpContext.Session. Utils adds typed Set and Get methods to
 * ISession by storing values as JSON strings.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Day3.Pages;
using Microsoft.Extensions.Hosting.Internal;

namespace WebApplication1
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }

    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddRazorPages();

            // A session is discarded after one idle minute, and Ex07's counter goes with it.
            services.AddSession(options =>
            {
                // Set a short timeout for easy testing.
                options.IdleTimeout = TimeSpan.FromMinutes(1);
            });
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // In development, full exception details are shown; elsewhere, errors go to the Error
            // page and HSTS is sent.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseExceptionHandler("/Error");
                app.UseHsts();
            }

            app.UseHttpsRedirection();
            app.UseStaticFiles();

            app.UseRouting();

            // This must come before UseEndpoints, because reading Session in a page without
            // session middleware throws InvalidOperationException.
            app.UseSession();

            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapRazorPages();
            });
        }
    }

    public static class Utils
    {
        public static void Set<T>(this ISession session, string key, T value)
        {
            session.SetString(key, JsonSerializer.Serialize(value));
        }

        /// <summary>
        /// A missing key yields default(T), for example DateTime.MinValue, rather than an
        /// exception.
        /// </summary>
        public static T Get<T>(this ISession session, string key)
        {
            var value = session.GetString(key);
            return value == null ? default(T) :
                JsonSerializer.Deserialize<T>(value);
        }
    }
}
