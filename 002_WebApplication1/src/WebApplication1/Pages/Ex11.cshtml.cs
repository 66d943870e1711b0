/*
 * Lists the states of the country named by countryName in Result, one per line; when useLocalName
 * is "yes" it lists their local names instead. The country name reaches the SQL only as the bound
 * parameter @c.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using System.Text
        //StringBuilder
;

namespace WebApplication1.Pages
{
    public class Ex11Model : PageModel
    {
        public string Result;
        public void OnGet(string countryName, string useLocalName="no")
        {
            StringBuilder strBuilder = new();

            using MySqlConnection conn = new()
            {
                ConnectionString = WebApplication1.Model.DB.ConnString
            };
            conn.Open();

            MySqlCommand comm = conn.CreateCommand();

            // Only the exact, case-sensitive "yes" picks LocalName; "no" (the default), "YES" or
            // any other value picks Name.
            if (useLocalName == "yes")
            {
                comm.CommandText = "SELECT S.LocalName " +
                    "FROM State S, Country C " +
                    "WHERE (S.Country = C.Code) AND (C.Name = @c)";
            }
            else
            {
                comm.CommandText = "SELECT S.Name " +
                    "FROM State S, Country C " +
                    "WHERE (S.Country = C.Code) AND (C.Name = @c)";
            }

            // Because the value is bound and not concatenated, quotes or SQL inside countryName
            // are treated as data.
            comm.Parameters.Add(new("@c", countryName));
            
            MySqlDataReader reader = comm.ExecuteReader();

            while (reader.Read())
            {
                string stateName = reader.GetString(0);

                strBuilder.Append(
                    stateName + "\n"
                );
            }
             
            // A country with no matching states leaves Result as an empty string.
            Result = strBuilder.ToString();

            reader.Close();
            conn.Close();
        }
    }
}
