/*
 * Matches posted Username and Password against the cached DB.Members list. A match puts the
 * member's name and e-mail in Result, otherwise it stays "(not found)".
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Linq;
using WebApplication1.Model;

namespace WebApplication1.Pages
{
    public class Ex09Model : PageModel
    {
        public string Result = "(not found)";

        public void OnPost()
        {
            // Missing form fields and a null member name both compare as empty strings.
            var member = DB.Members.FirstOrDefault(m => (m.Name ?? "") == ((string)Request.Form["Username"] ?? "") && m.Password == ((string)Request.Form["Password"] ?? ""));
            if (member != null)
                Result = $"{member.Name}, <{member.EMail}>";
        }
    }
}
