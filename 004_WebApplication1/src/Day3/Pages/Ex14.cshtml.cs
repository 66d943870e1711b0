/*
 * Loads the country data into a DataSet for the page to display; the schema is read before the XML
 * so the tables get their columns and types from Countries.xsd, and both paths resolve against the
 * process's current directory.
 */
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day3.Pages
{
    public class Ex14Model : PageModel
    {
        public DataSet DS;
        public void OnGet()
        {
            DS = new DataSet();            
            DS.ReadXmlSchema("Countries.xsd");
            DS.ReadXml("Countries.xml");
        }
    }
}
