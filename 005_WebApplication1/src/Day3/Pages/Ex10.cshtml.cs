/*
 * OnGet copies the country query value into Country for the page to show.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex10Model : PageModel
    {
        public string Country;

        public void OnGet(string country)
        {
            Country = country;
        }
    }
}
