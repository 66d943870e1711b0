/*
 * Registers Razor Pages, distributed caches and session state, then builds the request pipeline;
 * the host calls ConfigureServices before Configure. Session data lives in the registered
 * IDistributedCache, and pages reach it through HttpContext.Session.
 */
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.HttpsPolicy;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace WebApplication1
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
            Model.DB.ConnString = configuration.GetConnectionString("MySql");
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddRazorPages();

            // Memory Cache
            services.AddDistributedMemoryCache(); 

            // Distributed SQL Server Cache
            services.AddDistributedSqlServerCache(opt =>
            {
                // The SQL Server cache takes connection string "DefaultConnection" from
                // configuration and stores entries in dbo.MySessionCache; that table must already
                // exist, because this cache does not create it.
                opt.ConnectionString = Configuration.GetConnectionString("DefaultConnection");
                opt.SchemaName = "dbo";
                opt.TableName = "MySessionCache";
            }
            );

            // Session 
            services.AddSession(options =>
            {
                // A session is dropped after 30 minutes without a request; HttpOnly keeps the
                // cookie away from page scripts, and IsEssential lets it be set even when a
                // cookie-consent policy has not been accepted.
                options.IdleTimeout = TimeSpan.FromMinutes(30);
                options.Cookie.HttpOnly = true;
                options.Cookie.IsEssential = true;
            });
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Development shows full exception details; every other environment re-executes the
            // /Error page and sends HSTS headers.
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

            app.UseAuthorization();

            // UseSession must come before UseEndpoints so that page handlers get a loaded session;
            // without it, reading HttpContext.Session throws InvalidOperationException.
            app.UseSession();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapRazorPages();
            });
        }
    }
}
