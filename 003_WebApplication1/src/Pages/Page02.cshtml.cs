/*
 * Multiplies the bound X by a factor picked by the handler. GET gives 3X, a POST with handler
 * "Submit" gives 4X, and any other POST gives 5X, so X=2 gives 6, 8, 10.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Page02Model : PageModel
    {
        public int Result;

        public void OnGet(int X)
        {
            Result = X * 3;
        }

        public void OnPostSubmit(int X)
        {
            Result = X * 4;
        }

        public void OnPost(int X)
        {
            Result = X * 5;
        }
    }
}
