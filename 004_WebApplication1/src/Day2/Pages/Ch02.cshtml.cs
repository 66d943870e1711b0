/*
 * Page model for the Ch02 page; its GET handler sets no data.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day2.Pages
{
    public class Ch02Model : PageModel
    {
        public void OnGet()
        {
        }
    }
}
