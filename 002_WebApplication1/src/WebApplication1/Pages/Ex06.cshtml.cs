/*
 * Reads four optional integers from the query string. If any is missing or not a number, it puts a
 * message in ViewData, which the page shows; otherwise it formats all four into Sizes.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace WebApplication1.Pages
{
    public class Ex06Model : PageModel
    {
        public string Sizes;
        public void OnGet(
            int? nRowA, int? nColA,
            int? nRowB, int? nColB
        )
        {
            // Example: nRowA=1, nColA=2, nRowB=3, nColB=4 produces "1, 2, 3, 4".
            string Format = "{0}, {1}, {2}, {3}";

            if (
                nRowA == null || nColA == null ||
                nRowB == null || nColB == null
            )
            {
                ViewData["ErrMsg"] = "錯誤";
                /*
                 * 把錯誤訊息實體化於 ViewData，之後 Razor 頁面再去 ViewData 裡面取值
                 */

                return;
            }
            else
            {
                // 全部都有 回應於 URL 中，但值是必須葉上面檢驗的。
                Sizes = string.Format(
                    Format, nRowA, nColA, nRowB, nColB
                );
                return;
            }
        }
    }
}
