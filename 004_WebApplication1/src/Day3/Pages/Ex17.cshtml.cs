/*
 * Counts the child elements of the States element of the Country named Israel, using LINQ to XML.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Linq;
using System.Xml.Linq;

namespace Day3.Pages
{
    public class Ex17Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            var countries = from c in XDocument.Load("Countries.xml").Element("Countries").Elements("Country")
                            where ((string)c.Element("CountryName_ENG") == "Israel")
                            select c.Elements("States").Elements().Count();
            // First throws InvalidOperationException when no country matches.
            TotalNumberOfStates = countries.First();
        }
    }
}
