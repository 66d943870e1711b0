/*
 * OnGet loads the entire State table into DS as a DataTable named "State", and the adapter opens
 * and closes the connection during Fill.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Data;
using System.Data.SqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex13Model : PageModel
    {
        public DataSet DS = new DataSet();

        public void OnGet()
        {
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM State", new SqlConnection(DB.ConnString)))
            {
                da.Fill(DS, "State");
            }
        }
    }
}
