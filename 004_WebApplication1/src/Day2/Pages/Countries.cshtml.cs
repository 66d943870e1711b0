/*
 * Page model exposing an HTML string, which its GET handler leaves null.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day2.Pages
{
    public class CountriesModel : PageModel
    {
        public string HTML;
        public void OnGet()
        {            
        }
    }
}
