/*
 * Shows how handlers are chosen. For X = 3, a GET gives 3, a POST with handler Submit gives 300,
 * and any other POST gives 3000.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Page02Model : PageModel
    {
        public int Result = 0;

        public void OnGet(int X)
        {
            Result = X;
        }

        public void OnPostSubmit(int X)
        {
            Result = 100 * X;
        }

        public void OnPost(int X)
        {
            Result = 1000 * X;
        }


    }
}
