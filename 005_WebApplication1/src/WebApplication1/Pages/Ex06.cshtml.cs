/*
 * OnGet checks two matrix sizes for multiplication. When all four sizes are given, it redirects to
 * Ex06B with the sizes if A's columns equal B's rows, and otherwise sets errMsg. If any size is
 * missing, errMsg stays null. For example, 2x3 by 3x4 redirects, while 2x3 by 2x3 shows the error.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Ex06Model : PageModel
    {
        public string errMsg = null;

        public void OnGet(int? nRowA, int? nColA, int? nRowB, int? nColB)
        {
            if (nRowA.HasValue &&
                nColA.HasValue &&
                nRowB.HasValue &&
                nColB.HasValue)
            {
                // Verify matching dimension
                if (nColA != nRowB)
                {
                    errMsg = "Cannot Multiply-lah!";
                }
                else
                {
                    Response.Redirect($"Ex06B?nRowA={nRowA}&nColA={nColA}&nRowB={nRowB}&nColB={nColB}");
                }
            }
            else
            {
                errMsg = null;
            }
        }
    }
}
