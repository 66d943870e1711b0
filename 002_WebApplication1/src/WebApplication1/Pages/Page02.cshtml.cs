/*
 * Squares the integer X and puts it in Result, for GET, for the default POST and for the POST
 * handler named Submit. Example: X=7 gives 49; a missing X binds as 0.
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
            Result = GetResult(X);
        }
        public void OnPostSubmit(int X)
        {
            Result = GetResult(X);
        }
        public void OnPost(int X)
        {
            Result = GetResult(X);
        }

        private int GetResult(int x)
        {
            return x * x;
        }
    }
}
