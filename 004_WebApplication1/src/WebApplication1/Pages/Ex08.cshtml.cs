/*
 * Page model for the Ex08 page; its GET handler sets no data.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Ex08Model : PageModel
    {
        public void OnGet()
        {
        }
    }
}
