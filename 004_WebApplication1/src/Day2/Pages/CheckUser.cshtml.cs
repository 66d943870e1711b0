/*
 * On each GET, HTML becomes a single line break, because each request gets a new model whose field
 * starts null.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day2.Pages
{
    public class CheckUserModel : PageModel
    {
        public string HTML;
        public void OnGet(string userName)
        {
            HTML += "<br/>"; 
        }		
   }
}
