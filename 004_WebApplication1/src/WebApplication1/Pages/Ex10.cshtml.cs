/*
 * Page model exposing a Country field, which its GET handler leaves null.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Ex10Model : PageModel
    {
        public string Country;
        public void OnGet(string country)
        {
        }
    }
}
