/*
 * Builds an HTML country drop-down for the page. OnGet reads every Name from the Country table and
 * HTML-encodes each one into an option element appended to Result. It then wraps them in a select
 * with a leading prompt option. Result stays empty when no rows were read, so the page shows
 * nothing rather than a lone prompt.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex09Model : PageModel
    {
        
        public string Result = "";

        public void OnGet()
        {
            uint nRows = 0;

            SqlConnection conn = new SqlConnection(DB.ConnString);
            string sqlCountry = "SELECT [Name] FROM Country";
            SqlCommand cmdCountry = new SqlCommand(sqlCountry, conn);

            try
            {
                conn.Open();

                SqlDataReader rdr;

                rdr = cmdCountry.ExecuteReader();
                while (rdr.Read())
                {
                    // The row count lets the final step tell an empty result from a filled one.
                    nRows++;
                    // Add country into list
                    Result += $"<option>{WebUtility.HtmlEncode(rdr["Name"]?.ToString())}</option>";
                }
                rdr.Close();
            }
            catch (Exception)
            {

            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
            }

            // Surronding options with <select>
            Result = nRows == 0
                ? ""
                : "<select><option>--Select Country--</option>" + Result + "</select>";
        }
    }
}
