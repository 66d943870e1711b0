/*
 * Entry point that builds the generic host with web defaults and runs it until shutdown, with
 * Startup supplying the services and the request pipeline.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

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
                    // Startup's ConfigureServices and Configure methods are called by the host to
                    // register services and build the pipeline.
                    webBuilder.UseStartup<Startup>();
                });
    }
}
