/*
 * Opens a MySQL connection, reads the Name of every Country row with a data reader, and builds
 * Result from two progress lines followed by one country per line.
 */
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using MySql.Data.MySqlClient;

namespace WebApplication1.Pages
{
    public class Ex09Model : PageModel
    {
        public string Result;
        public void OnGet()
        {
            StringBuilder strBuilder = new();


            using MySqlConnection conn = new()
            {
                ConnectionString = WebApplication1.Model.DB.ConnString
            };

            strBuilder.Append("Connection Opening ... ...  \n");
            // If Open throws, the method exits before Result is assigned, so Result stays null.
            conn.Open();
            strBuilder.Append("Connection Opened \n");


            MySqlCommand comm = new(
                "SELECT Name FROM Country",
                conn
            );

            using MySqlDataReader reader = comm.ExecuteReader();

            // Read moves forward one row and returns false after the last one, so an empty table
            // leaves only the two connection lines.
            while (reader.Read())
            {
                // Ordinal 0 is the only selected column, Name.
                string countryName = reader.GetString(
                    0
                );

                strBuilder.Append(
                    countryName + "\n"
                );

            }


            Result = strBuilder.ToString();


            //戴回相關資源

            reader.Close();
            // The reader is closed before its connection; the using declarations dispose both
            // again when the method ends.
            conn.Close();
        }
    }
}
