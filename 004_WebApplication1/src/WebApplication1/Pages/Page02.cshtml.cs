/*
 * Computes the factorial of X into Result; both POST handlers call OnGet only when X is positive,
 * so X of 0 or less leaves Result at 0.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Page02Model : PageModel
    {
        public long Result;
        public void OnGet(int X)
        {
            Result = 1;
            // X of 4 gives 1*1*2*3*4 = 24, and X of 0 leaves 1. From 21 upward the product is
            // beyond long's range, so the multiplication throws rather than give a wrong result.
            for (int i = 1; i <= X; i++)
                Result = checked(Result * i);
        }
        // post refrences "submit"
        public void OnPostSubmit(int X)
        {
            if (X > 0)
                OnGet(X);
        }

        public void OnPost(int X)
        {
            if (X>0 )
            OnGet(X);
        }


    }
}
