/*
 * Page model whose empty GET handler leaves the page to render its markup.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using WebApplication1.Model;

namespace WebApplication1.Pages
{
    public class Page01Model : PageModel
    {
        public void OnGet()
        {
        }
    }
}
