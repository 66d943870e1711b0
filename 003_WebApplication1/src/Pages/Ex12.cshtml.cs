/*
 * Fills DS with a "State" table queried from the database on every GET, using the shared
 * connection string rather than DB's cached lists.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Data;

namespace WebApplication1.Pages
{
    public class Ex12Model : PageModel
    {
        public System.Data.DataSet DS;

        public void OnGet()
        {
            string connString = WebApplication1.Model.DB.ConnString;
            Microsoft.Data.SqlClient.SqlConnection conn = new Microsoft.Data.SqlClient.SqlConnection(connString);
            Microsoft.Data.SqlClient.SqlDataAdapter stateAdapter =
                new Microsoft.Data.SqlClient.SqlDataAdapter("SELECT * FROM dbo.State", conn);
            DS = new DataSet();
            // Fill opens a closed connection itself and closes it again afterward, so no explicit
            // Open is needed.
            stateAdapter.Fill(DS, "State");
        }
    }
}
