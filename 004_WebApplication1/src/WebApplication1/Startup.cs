/*
 * Registers Razor Pages and session support, then builds the request pipeline. Errors are sent to
 * /Error and HSTS is applied whatever the environment is; static files are served before routing.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using WebApplication1;

namespace WebApplication1
{
    public class Startup
    {
        public IConfiguration Configuration { get; }        
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddRazorPages();
            services.AddSession();
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            app.UseExceptionHandler("/Error");
            app.UseHsts();
            app.UseStaticFiles();
            app.UseRouting();
            // Session must come after routing and before endpoints, so that page handlers can
            // reach HttpContext.Session; pages also read session values through the Utils
            // extensions.
            app.UseSession();           
            app.UseAuthorization();
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapRazorPages();
            });
        }
    }
}
