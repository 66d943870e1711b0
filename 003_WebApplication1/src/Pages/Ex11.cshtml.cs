/*
 * Builds an HTML table string of the states whose country name equals countryName. Each row shows
 * the ID and LocalName when useLocalName is exactly "yes", otherwise Name. An unknown country
 * gives only the header row.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using WebApplication1.Model;

namespace WebApplication1.Pages
{
    public class Ex11Model : PageModel
    {
        public string Result;

        public void OnGet(string countryName, string useLocalName = "no")
        {
            Result = "<table border=1>";
            Result += "<tr><th>Statecode<th>Name($"+(useLocalName == "yes" ? "localName" : "name" )+")";
            foreach (var s in DB.FindState(countryName))
            {
                Result += $"<tr><td>{s.ID}<td>{(useLocalName == "yes" ? s.LocalName : s.Name)}";
            }
            Result += "</table>";
        }
    }
}
