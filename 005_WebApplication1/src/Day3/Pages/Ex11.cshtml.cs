/*
 * Builds a state drop-down for one country. OnGet finds the states whose country code matches the
 * country with the given name and HTML-encodes each chosen name into an option. It closes the
 * select only if at least one row came back; otherwise Result is empty. When useLocalName is "yes"
 * the local name is used, and the query's COALESCE falls back to the plain name where LocalName is
 * NULL.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Text;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex11Model : PageModel
    {
        public string Result = "";

        public void OnGet(string countryName, string useLocalName="no")
        {
            uint nRows = 0;

            // Prepare for States<select>
            StringBuilder sb = new StringBuilder("<select id='State' name='State'>");

            SqlConnection conn = new SqlConnection(DB.ConnString);
            string sql = "SELECT s.Name, COALESCE(s.LocalName,s.Name) [LocalName] FROM State s JOIN Country c ON s.Country=c.Code WHERE c.Name=@countryName";
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@countryName", countryName ?? "");

            try
            {
                conn.Open();

                SqlDataReader rdr;

                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    nRows++;
                    // Any value other than exactly "yes", including "Yes" or "YES", selects the
                    // Name column.
                    var name = rdr[useLocalName == "yes" ? "LocalName" : "Name"].ToString();
                    sb.Append("<option>");
                    sb.Append(WebUtility.HtmlEncode(name));
                    sb.Append("</option>");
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

            Result = nRows > 0 ? sb.ToString() + "</select>" : "";
        }
    }
}
