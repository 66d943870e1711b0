/*
 * Builds a DataSet of the countries that have at least minStates states, with the countries with
 * the most states first. A LINQ to XML query shapes the data, and Newtonsoft.Json then turns the
 * result into JSON and that JSON into XML, which the DataSet reads under the Countries.xsd schema.
 */
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Day3.Pages
{
    public class Ex15Model : PageModel
    {
        public DataSet DS;

        public void OnGet(int minStates)
        {
            DS = new DataSet();
            XDocument xDoc = XDocument.Load("Countries.xml");
            // When minStates is missing from the query string, it binds to 0, so every country
            // passes the filter; a country with 3 states passes minStates 3 but not 4.
            var countries = from c in xDoc.Element("Countries").Elements("Country")
                            let stateCount = c.Elements("States").Elements("State").Count()
                            where stateCount >= minStates
                            orderby stateCount descending
                            select new
                            {
                                CountryName_ENG = c.Element("CountryName_ENG")?.Value, // must mach the properties names in Countries.xsd
                                CapitalCity_ENG = c.Element("CapitalCity_ENG")?.Value, // must mach the properties names in Countries.xsd
                                States = new
                                {
                                    State = c.Elements("States").Elements("State").Select(x => new 
                                    {
                                        StateName_ENG = x.Element("StateName_ENG")?.Value
                                    }).ToList()
                                }
                            };

            // The wrapping objects mirror the XML layout, so the Countries root holds repeated
            // Country elements, and each States element holds repeated State elements.
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(new { Countries = new { Country = countries.ToList() } });
            DS.ReadXmlSchema("Countries.xsd");
            XmlDocument xmlDoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(jsonString);
            // The schema is loaded first, so the rebuilt XML fills the tables that Countries.xsd
            // defines.
            DS.ReadXml(new XmlNodeReader(xmlDoc));
        }
    }
}
