/*
 * Runs the App002 web app in memory through one WebApplicationFactory shared by the class,
 * requests pages with the PageClient helpers and asserts on the decoded HTML. Most tests use a
 * fresh client for each GET. The counter test reuses one client, whose cookies carry the session
 * from Ex08 to Ex07. The Ex10 test also writes rows straight into MySQL through the app's
 * connection string.
 */
extern alias App002;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using MySql.Data.MySqlClient;
using Xunit;
using DB = App002::WebApplication1.Model.DB;
using Program = App002::WebApplication1.Program;

namespace BackEnd.Tests
{
    public class App002Tests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
    {
        /// <summary>
        /// Each row pairs a page with a fragment its HTML must contain after entity decoding. The
        /// Ex16, Ex17 and Ex18 rows all expect 137, so those three pages must agree.
        /// </summary>
        [Theory]
        [InlineData("/", "<h1>Welcome</h1>")]
        [InlineData("/Privacy", "<h1>Privacy Policy</h1>")]
        [InlineData("/Page01", "<h1>Page01</h1>")]
        [InlineData("/Error", "Request ID:")]
        [InlineData("/Ex12", "<td>6</td>  <td>Avery</td>")]
        [InlineData("/Ex14", "<td>Jerusalem District</td>  <td>מחוז ירושלים</td>  <td>3</td>  <td>Israel</td>")]
        [InlineData("/Ex16", "Number of states: 137")]
        [InlineData("/Ex17", "Number of states: 137")]
        [InlineData("/Ex18", "Number of states: 137")]
        public async Task PageShowsWhatItsModelComputes(string url, string expected)
            => Assert.Contains(expected, await factory.CreateClient().Text(url));

        [Fact]
        public async Task Page02SquaresXOnGetPostAndSubmit()
        {
            var client = factory.CreateClient();
            // The GET binds X from the query string, and the two POSTs send it as a form field
            // along with the antiforgery token: 7, 8 and 9 square to 49, 64 and 81.
            Assert.Contains("Result: 49", await client.Text("/Page02?X=7"));
            Assert.Contains("Result: 64", await client.PostX("/Page02", 8));
            Assert.Contains("Result: 81", await client.PostX("/Page02?handler=Submit", 9));
        }

        [Fact]
        public async Task Ex06FormatsTheFourSizesOrShowsTheErrorWhenOneIsMissing()
        {
            // Redirects are off, and Text throws on any non-success status, so a redirect would
            // fail here: both answers must come from Ex06 itself with a 2xx status.
            var client = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
            Assert.Contains("<p>1, 2, 3, 4</p>", await client.Text("/Ex06?nRowA=1&nColA=2&nRowB=3&nColB=4"));
            Assert.Contains("<p>錯誤</p>", await client.Text("/Ex06?nRowA=1&nColA=2"));
        }

        [Fact]
        public async Task Ex08CountsVisitsInTheSqlServerSessionThatEx07Shows()
        {
            var client = factory.CreateClient();
            // Before any visit the counter prints empty; the one client keeps its session cookie,
            // so two Ex08 requests make Ex07 show 2.
            Assert.Contains("Counter: </p>", await client.Text("/Ex07"));
            await client.Text("/Ex08");
            await client.Text("/Ex08");
            Assert.Contains("Counter: 2", await client.Text("/Ex07"));
        }

        [Fact]
        public async Task Ex09ListsCountryNamesFromMySql()
            => Assert.Contains("Connection Opened \nAustralia\nAustria\n", await factory.CreateClient().Text("/Ex09"));

        [Fact]
        public async Task Ex10ListsTheStatesOfANamedCountryOnly()
        {
            var client = factory.CreateClient();
            Assert.Contains("<p>Alberta<BR/>British Columbia<BR/>", await client.Text("/Ex10?country=Canada"));
            Assert.Contains("<p></p>", await client.Text("/Ex10?country=Atlantis"));
            using var conn = new MySqlConnection(DB.ConnString);
            conn.Open();
            // The State insert names no columns, so its four values depend on the table's column
            // order.
            new MySqlCommand("INSERT INTO Country (Code, Name) VALUES ('ZZZ', 'Testland'); INSERT INTO State VALUES (9999, 'ZZZ', 'Test State', NULL)", conn).ExecuteNonQuery();
            try
            {
                Assert.Contains("<p>Test State<BR/></p>", await client.Text("/Ex10?country=Testland"));
            }
            finally
            {
                // Cleanup runs in finally, so a failed assertion leaves no test rows; it deletes
                // in the reverse order of the inserts.
                new MySqlCommand("DELETE FROM State WHERE ID = 9999; DELETE FROM Country WHERE Code = 'ZZZ'", conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public async Task Ex11ListsStateNamesOrLocalNames()
        {
            var client = factory.CreateClient();
            Assert.Contains("<pre>Jerusalem District\nNorthern District\n", await client.Text("/Ex11?countryName=Israel&useLocalName=no"));
            Assert.Contains("<pre>מחוז ירושלים\nמחוז הצפון\n", await client.Text("/Ex11?countryName=Israel&useLocalName=yes"));
        }

        [Fact]
        public async Task Ex13ShowsAnEmptyDataSet()
            => Assert.DoesNotContain("<table", await factory.CreateClient().Text("/Ex13"));

        [Fact]
        public async Task Ex15SkipsEightCountriesWithTStatesAndFiltersByMinStates()
        {
            var client = factory.CreateClient();
            string all = await client.Text("/Ex15");
            Assert.Contains("<td>Bolivia</td>", all);
            Assert.Contains("<td>Australia</td>", all);
            Assert.DoesNotContain("<td>Brunei</td>", all);
            // Bolivia, listed when no minimum is given, must drop out once minStates is 9.
            Assert.DoesNotContain("<td>Bolivia</td>", await client.Text("/Ex15?minStates=9"));
        }
    }
}
