/*
 * On each GET, HTML becomes a single line break, because the field starts null on each new model.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day2.Pages
{
    public class GetDaysModel : PageModel
    {
        public string HTML;
        public void OnGet(int year, string sMonth)
        {
            HTML += "<br/>";
        }        
    }
}
