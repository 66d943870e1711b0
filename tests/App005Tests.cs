/*
 * Runs the App005 web app in memory through one class-shared WebApplicationFactory and checks the
 * decoded HTML of its pages. Tests that follow state across requests reuse one client, whose
 * cookies keep the session. The Ex17 test changes the database itself, adding a member through one
 * page and deleting it through another.
 */
extern alias App005;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;
using Program = App005::WebApplication1.Program;

namespace BackEnd.Tests
{
    public class App005Tests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
    {
        [Theory]
        [InlineData("/", "<h1>Welcome</h1>")]
        [InlineData("/Privacy", "<h1>Privacy Policy</h1>")]
        [InlineData("/Page01", "<h1>Page01</h1>")]
        [InlineData("/Error", "Request ID:")]
        [InlineData("/Ex08", "<h1>Ex08</h1>")]
        [InlineData("/Ex09", "<option>Canada</option><option>Germany</option>")]
        [InlineData("/Ex10?country=Israel", "Country: Israel")]
        [InlineData("/Ex13", "<td>120</td>  <td>ISR</td>  <td>Jerusalem District</td>")]
        [InlineData("/Ex14", "<h2>AllStates</h2>")]
        [InlineData("/Ex16", "Number of states: 137")]
        public async Task PageShowsWhatItsModelComputes(string url, string expected)
            => Assert.Contains(expected, await factory.CreateClient().Text(url));

        [Fact]
        public async Task Page02GivesXOnGetHundredfoldOnSubmitThousandfoldOnPost()
        {
            var client = factory.CreateClient();
            Assert.Contains("Result: 7", await client.Text("/Page02?X=7"));
            // Seven comes back as is on GET, times 100 on the Submit handler (700) and times 1000
            // on a plain POST (7000).
            Assert.Contains("Result: 700", await client.PostX("/Page02?handler=Submit", 7));
            Assert.Contains("Result: 7000", await client.PostX("/Page02", 7));
        }

        [Fact]
        public async Task Ex06RefusesMismatchedSizesAndHandsMatchingOnesToEx06B()
        {
            var client = factory.CreateClient();
            // A 1 x 2 matrix cannot multiply a 3 x 4 one, since A's 2 columns differ from B's 3
            // rows. With B at 2 x 4 the sizes match, and the response must show both.
            Assert.Contains("Cannot Multiply-lah!", await client.Text("/Ex06?nRowA=1&nColA=2&nRowB=3&nColB=4"));
            string b = await client.Text("/Ex06?nRowA=1&nColA=2&nRowB=2&nColB=4");
            Assert.Contains("Matrix A: 1 x 2", b);
            Assert.Contains("Matrix B: 2 x 4", b);
        }

        [Fact]
        public async Task Ex07GreetsAndCountsVisitsInTheSqlServerSession()
        {
            var client = factory.CreateClient();
            // The first visit prints an empty counter, then the same client's session counts 1 and
            // 2.
            Assert.Contains("Name: Hello</p>\n<p>Counter: </p>", await client.Text("/Ex07"));
            Assert.Contains("Counter: 1</p>", await client.Text("/Ex07"));
            Assert.Contains("Counter: 2</p>", await client.Text("/Ex07"));
        }

        [Fact]
        public async Task Ex11SelectsTheStatesOfACountryByNameOrLocalName()
        {
            var client = factory.CreateClient();
            Assert.Contains("<option>Jerusalem District</option><option>Northern District</option>", await client.Text("/Ex11?countryName=Israel&useLocalName=no"));
            Assert.Contains("<option>מחוז ירושלים</option>", await client.Text("/Ex11?countryName=Israel&useLocalName=yes"));
            Assert.DoesNotContain("<select", await client.Text("/Ex11?countryName=Atlantis"));
        }

        [Fact]
        public async Task Ex15ListsCountriesWithAtLeastMinStatesMostFirst()
        {
            string page = await factory.CreateClient().Text("/Ex15?minStates=15");
            // Rows run from most states down. Germany and Malaysia tie at 16 and must appear in
            // that order, and Norway's 15 stays, so the minimum is inclusive.
            Assert.Contains("<td>Italy</td>  <td>20</td> </tr>\n            <tr> <td>Germany</td>  <td>16</td> </tr>\n            <tr> <td>Malaysia</td>  <td>16</td> </tr>\n            <tr> <td>Norway</td>  <td>15</td>", page);
            Assert.DoesNotContain("Greece", page);
        }

        [Fact]
        public async Task Ex17AddsTheDemoMemberThatEx12ShowsAndEx18Deletes()
        {
            var client = factory.CreateClient();
            Assert.Contains("Member demouser added.", await client.Text("/Ex17"));
            string tables = await client.Text("/Ex12");
            Assert.Contains("<h2>State</h2>", tables);
            Assert.Contains("<h2>Country</h2>", tables);
            Assert.Contains("<td>demouser</td>", tables);
            // Ex18 undoes Ex17's insert, and the last check confirms the row is gone from Ex12's
            // listing.
            Assert.Contains("Member demouser deleted.", await client.Text("/Ex18"));
            Assert.DoesNotContain("<td>demouser</td>", await client.Text("/Ex12"));
        }
    }
}
