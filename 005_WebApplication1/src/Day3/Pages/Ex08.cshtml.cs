/*
 * Page model with an empty GET handler, so the page renders only its markup.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day3.Pages
{
    public class Ex08Model : PageModel
    {
        public void OnGet()
        {
        }
    }
}
