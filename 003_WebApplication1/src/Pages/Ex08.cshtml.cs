/*
 * Has no state, and its GET handler is empty, so the page renders only its markup.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;

namespace WebApplication1.Pages
{
    public class Ex08Model : PageModel
    {
        public void OnGet()
        {
            
        }
    }
}
