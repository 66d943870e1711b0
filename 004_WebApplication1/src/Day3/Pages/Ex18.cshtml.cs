/*
 * Finds the single Country element named Israel and counts the State elements under its States
 * element.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day3.Pages
{
    public class Ex18Model : PageModel
    {
        public int TotalNumberOfStates;

        public void OnGet()
        {
            // Load the XML and find "Israel" directly
            XDocument xDoc = XDocument.Load("Countries.xml");
            // SingleOrDefault returns null when there is no match, which leaves the count at 0,
            // and it throws when more than one country matches.
            var israel = xDoc.Element("Countries").Elements("Country")
                .Where(c => (string)c.Element("CountryName_ENG") == "Israel")
                .SingleOrDefault();

            // Check if Israel was found and count its states
            if (israel != null)
            {
                var states = israel.Elements("States").Elements("State");
                TotalNumberOfStates = states.Count();
            }
        }
    }
}
