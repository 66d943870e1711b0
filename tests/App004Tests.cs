/*
 * Runs the App004 web app in memory and checks its pages, several of which depend on files found
 * by relative path. xUnit builds and disposes a class instance for every test, so each test starts
 * in the app's content root and gets the original directory back afterwards. The Ex15 test moves
 * the directory again, to a temporary folder holding its own XML. Posts go through PageClient,
 * which first fetches the form for its antiforgery token.
 */
extern alias App004;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Program = App004::WebApplication1.Program;

// App004Tests moves the process's working directory, which the other apps' tests must not see.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class App004Tests : IClassFixture<WebApplicationFactory<Program>>, System.IDisposable
    {
        private readonly WebApplicationFactory<Program> factory;
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the directory from
        /// before the change below.
        /// </summary>
        private readonly string workingDirectory = Directory.GetCurrentDirectory();

        public App004Tests(WebApplicationFactory<Program> factory)
        {
            this.factory = factory;
            // the app reads Countries.xml and Countries.xsd from the working directory, its folder
            Directory.SetCurrentDirectory(factory.Services.GetRequiredService<IWebHostEnvironment>().ContentRootPath);
        }

        public void Dispose() => Directory.SetCurrentDirectory(workingDirectory);

        [Theory]
        [InlineData("/", "<h1>Welcome</h1>")]
        [InlineData("/Privacy", "<h1>Privacy Policy</h1>")]
        [InlineData("/Page01", "<h1>Page01</h1>")]
        [InlineData("/Error", "Request ID:")]
        [InlineData("/AJAX", "<h1>You actually DID get here.</h1>")]
        [InlineData("/Ch02", "<h1>Ch02</h1>")]
        [InlineData("/CheckUser?userName=alice", "<main role=\"main\" class=\"pb-3\">\n            <br/>")]
        [InlineData("/GetDays?year=2026&sMonth=May", "<main role=\"main\" class=\"pb-3\">\n            <br/>")]
        [InlineData("/Countries", "<main role=\"main\"")]
        [InlineData("/Ex07", "<p>Counter: </p>")]
        [InlineData("/Ex08", "<h1>Ex08</h1>")]
        [InlineData("/Ex09", "<pre></pre>")]
        [InlineData("/Ex10?country=Israel", "<p>Country: </p>")]
        [InlineData("/Ex11?countryName=Israel", "<pre></pre>")]
        [InlineData("/Ex12", "DataSet: (none)")]
        [InlineData("/Ex13", "DataSet: (none)")]
        [InlineData("/Ex16", "Number of states: 6")]
        [InlineData("/Ex17", "Number of states: 6")]
        [InlineData("/Ex18", "Number of states: 6")]
        public async Task PageShowsWhatItsModelComputes(string url, string expected)
            => Assert.Contains(expected, await factory.CreateClient().Text(url));

        [Fact]
        public async Task Page02GivesTheFactorialButPostsOnlyForPositiveX()
        {
            var client = factory.CreateClient();
            Assert.Contains("Result: 24", await client.Text("/Page02?X=4"));
            Assert.Contains("Result: 120", await client.PostX("/Page02?handler=Submit", 5));
            Assert.Contains("Result: 0", await client.PostX("/Page02", 0));
            // 13! is 6227020800, past int.MaxValue (2147483647), so the page must print a value
            // wider than int.
            Assert.Contains("Result: 6227020800", await client.PostX("/Page02", 13));
            // 20! (about 2.4e18) still fits in a long but 21! (about 5.1e19) does not. The POST
            // must end in a non-success status, which EnsureSuccessStatusCode in Post turns into
            // HttpRequestException.
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => client.PostX("/Page02", 21));
        }

        [Fact]
        public async Task Ch01ShowsTheMapOnlyForIsrael()
        {
            var client = factory.CreateClient();
            Assert.Contains("<img src=\"/images/Israel.png\"", await client.Text("/Ch01?country=Israel"));
            Assert.DoesNotContain("<img", await client.Text("/Ch01?country=Canada"));
            Assert.Equal("image/png", (await client.GetAsync("/images/Israel.png")).Content.Headers.ContentType.MediaType);
        }

        [Fact]
        public async Task Ex14ReadsTheCountriesDataSetUnderItsSchema()
        {
            string page = await factory.CreateClient().Text("/Ex14");
            Assert.Contains("<h2>Country</h2>", page);
            Assert.Contains("<td>1</td>  <td>Israel</td>  <td>Jerusalem</td>", page);
            Assert.Contains("<h2>State</h2>", page);
        }

        [Fact]
        public async Task Ex15KeepsCountriesWithAtLeastMinStatesMostFirst()
        {
            string page = await factory.CreateClient().Text("/Ex15?minStates=5");
            int bolivia = page.IndexOf("<td>Bolivia</td>"), australia = page.IndexOf("<td>Australia</td>"), israel = page.IndexOf("<td>Israel</td>");
            // The IndexOf positions encode the order Bolivia, Australia, Israel; requiring bolivia
            // > 0 also rules out a missing row, which gives -1.
            Assert.True(bolivia > 0 && bolivia < australia && australia < israel, page);
            Assert.DoesNotContain("<td>Brunei</td>", page);
            string folder = Directory.CreateTempSubdirectory().FullName;
            // The working directory is still the content root here, so this relative path copies
            // the app's own schema.
            File.Copy("Countries.xsd", Path.Combine(folder, "Countries.xsd"));
            File.WriteAllText(Path.Combine(folder, "Countries.xml"), "<Countries><Country><CountryName_ENG>Monaco</CountryName_ENG></Country></Countries>");
            // Monaco can only appear if Ex15 reads the files again on this request; Dispose
            // restores the directory after the test.
            Directory.SetCurrentDirectory(folder);
            Assert.Contains("<td>Monaco</td>", await factory.CreateClient().Text("/Ex15"));
        }
    }
}
