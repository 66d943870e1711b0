/*
 * Takes a country name from the query string, gets its states from DB.FindState, and joins their
 * names into States with an HTML line break after each; an unknown country gives an empty string.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using WebApplication1.Model;
using System.Text;

namespace WebApplication1.Pages
{
    public class Ex10Model : PageModel
    {
        public string States;

        /*
         * 前端傳送過來的資料指定國家，例如
         * https://localhost:5001/Ex10?country=Canada
         */
        public void OnGet(string country)
        {
            StringBuilder stringBuilder = new();

            // FindState is an iterator, so the database work runs during this loop, not at the
            // call.
            foreach (var state in DB.FindState(country))
            {
                stringBuilder.Append(
                    state.Name + "<BR/>"
                );
            }

            States = stringBuilder.ToString();
        }
    }
}
