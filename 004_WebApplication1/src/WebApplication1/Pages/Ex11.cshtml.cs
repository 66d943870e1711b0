/*
 * Page model with a Result field; useLocalName defaults to "no" when the query omits it.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Ex11Model : PageModel
    {
        public string Result;

        public void OnGet(string countryName, string useLocalName = "no")
        {
        }
    }
}
