/*
 * Sets errMsg when any of the four query values is absent or fails to parse as an int, because
 * binding then leaves that value null.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using WebApplication1.Model;

namespace WebApplication1.Pages
{
    public class Ex06Model : PageModel
    {
        public string errMsg = null;

        public void OnGet(int? nRowA, int? nColA, int? nRowB, int? nColB)
        {
            if (nRowA == null || nColA == null || nRowB == null || nColB == null)
                errMsg = "Please enter an integer";
        }
    }
}
