/*
 * Copies the bound country query value into Country for the view; it is null when absent.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using WebApplication1.Model;

namespace WebApplication1.Pages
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
