/*
 * Increments a per-visitor session counter stored under "_Counter", starting from 0 when it is
 * absent, so the first visit stores 1.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Http;

namespace WebApplication1.Pages
{
    public class Ex08Model : PageModel
    {
        public void OnGet()
        {
            int counter = (HttpContext.Session.GetInt32(
                "_Counter"
            ) ?? 0) + 1;

            HttpContext.Session.SetInt32(
                "_Counter", counter
            );
        }
    }
}
