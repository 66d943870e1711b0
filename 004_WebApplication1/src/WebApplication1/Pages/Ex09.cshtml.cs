/*
 * Page model exposing a Result string, which its GET handler leaves null.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Ex09Model : PageModel
    {
        public string Result;
        public void OnGet()
        {
        }
    }
}
