/*
 * Page model for the AJAX page; its GET handler sets no data.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day2.Pages
{
    public class AJAXModel : PageModel
    {
        public void OnGet()
        {
        }
    }
}
