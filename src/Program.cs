/*
 * Initializes the Pullenti SDK and then builds and runs the web host configured by Startup, so the
 * SDK is set up before any request creates a Pullenti processor.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace PoliticsTester.Server
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Pullenti.Sdk.InitializeAll();
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }
}
