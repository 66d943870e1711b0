/*
 * Sets Map for the page only when the country query value is Israel.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day2.Pages
{
    public class Ch01Model : PageModel
    {
        public string Map;
        /// <summary>
        /// For any other value, including the default empty string, Map stays null.
        /// </summary>
        public void OnGet(string country="")
        {
            if (country == "Israel")
                Map = " src=\"/images/Israel.png\"";
        }
    }
}
