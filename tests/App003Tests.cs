/*
 * Runs the App003 web app in memory through one class-shared WebApplicationFactory and checks the
 * decoded HTML of its pages, mostly with one GET per fresh client. The counter test reuses a
 * client so its cookie keeps the session, and the Ex09 test posts a form carrying the page's
 * antiforgery token.
 */
extern alias App003;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;
using Program = App003::WebApplication1.Program;

namespace BackEnd.Tests
{
    public class App003Tests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
    {
        [Theory]
        [InlineData("/", "<h1>Welcome</h1>")]
        [InlineData("/Privacy", "<h1>Privacy Policy</h1>")]
        [InlineData("/Page01", "<h1>Page01</h1>")]
        [InlineData("/Error", "Request ID:")]
        [InlineData("/Ex06", "Please enter an integer")]
        [InlineData("/Ex08", "<h1>Ex08</h1>")]
        [InlineData("/Ex10?country=Israel", "Country: Israel")]
        [InlineData("/Ex12", "<td>120</td>  <td>ISR</td>  <td>Jerusalem District</td>  <td>מחוז ירושלים</td>")]
        [InlineData("/Ex13", "<td>Israel</td>  <td>120</td>  <td>Jerusalem District</td>")]
        public async Task PageShowsWhatItsModelComputes(string url, string expected)
            => Assert.Contains(expected, await factory.CreateClient().Text(url));

        [Fact]
        public async Task Page02MultipliesXByThreeOnGetFourOnSubmitFiveOnPost()
        {
            var client = factory.CreateClient();
            // Seven is tripled on GET (21), quadrupled on the Submit handler (28) and multiplied
            // by five on a plain POST (35).
            Assert.Contains("Result: 21", await client.Text("/Page02?X=7"));
            Assert.Contains("Result: 28", await client.PostX("/Page02?handler=Submit", 7));
            Assert.Contains("Result: 35", await client.PostX("/Page02", 7));
        }

        [Fact]
        public async Task Ex07CountsEachVisitOfANewUser()
        {
            var client = factory.CreateClient();
            // A new session starts at 0, and the same client's second visit shows 1, so the count
            // lives in that client's session.
            Assert.Contains("Name: New User</p>\n<p>Counter: 0</p>", await client.Text("/Ex07"));
            Assert.Contains("Counter: 1</p>", await client.Text("/Ex07"));
        }

        [Fact]
        public async Task Ex09FindsAMemberOnlyByNameAndPasswordPosted()
        {
            var client = factory.CreateClient();
            Assert.Contains("<p>alice, <alice@example.com></p>", await client.Post("/Ex09", new() { ["Username"] = "alice", ["Password"] = "alice-pw" }));
            Assert.Contains("<p>(not found)</p>", await client.Post("/Ex09", new() { ["Username"] = "alice", ["Password"] = "bob-pw" }));
            // The same name and password in the query string must not match: only posted form
            // fields are looked up.
            Assert.Contains("<p>(not found)</p>", await client.Text("/Ex09?Username=alice&Password=alice-pw"));
        }

        [Fact]
        public async Task Ex11TablesTheStatesOfACountryByNameOrLocalName()
        {
            var client = factory.CreateClient();
            Assert.Contains("<tr><td>120<td>Jerusalem District<tr><td>121<td>Northern District", await client.Text("/Ex11?countryName=Israel&useLocalName=no"));
            Assert.Contains("<tr><td>120<td>מחוז ירושלים", await client.Text("/Ex11?countryName=Israel&useLocalName=yes"));
            // An unknown country still renders the header and the closing table tag, with no rows
            // between them.
            Assert.Contains("<th>Name($name)</table>", await client.Text("/Ex11?countryName=Atlantis"));
        }
    }
}
