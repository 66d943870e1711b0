/*
 * OnGet loads the whole State, Country and Member tables into DS as three named DataTables. It
 * reuses one adapter and swaps its command text between fills.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Data;
using System.Data.SqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex12Model : PageModel
    {
        public DataSet DS = new DataSet();

        public void OnGet()
        {
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM State", new SqlConnection(DB.ConnString)))
            {
                // Fill opens and closes the connection itself because the connection is closed
                // beforehand.
                da.Fill(DS, "State");
                da.SelectCommand.CommandText = "SELECT * FROM Country";
                da.Fill(DS, "Country");
                da.SelectCommand.CommandText = "SELECT * FROM Member";
                da.Fill(DS, "Member");
            }
        }
    }
}
