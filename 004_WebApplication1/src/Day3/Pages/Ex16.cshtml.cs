/*
 * Counts Israel's states through a DataRelation between the Country and State tables, joined on
 * CountryID, and stores the count in TotalNumberOfStates.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Day3.Pages
{
    public class Ex16Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            DataSet DS;
            DS = new DataSet();
            DS.ReadXmlSchema("Countries.xsd");
            DS.ReadXml("Countries.xml");
            // GetChildRows depends on this relation, which pairs each Country row with the State
            // rows that share its CountryID.
            DS.Relations.Add("RelCountryState", DS.Tables["Country"].Columns["CountryID"], DS.Tables["State"].Columns["CountryID"]);
            DataRow[] drc;
            try
            {
                // If no Country row has this name, indexing [0] throws; the catch then leaves
                // TotalNumberOfStates at 0.
                drc = DS.Tables["Country"].Select("CountryName_ENG='Israel'")[0].GetChildRows("RelCountryState");
                TotalNumberOfStates = drc.Length;
            }
            catch (Exception exp)
            {
                // The message, help link and stack trace are joined into one string and written to
                // the console.
                string exceptionInfo = "Message" + exp.Message;
                exceptionInfo += "HelpLink" + exp.HelpLink;
                exceptionInfo += "StackTrace" + exp.StackTrace;
                Console.WriteLine(exceptionInfo);
            }
        }
    }
}
