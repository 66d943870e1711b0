/*
 * Creates an empty DataSet for the page and builds a "People" table schema with an int ID column
 * and a string Name column, and no rows.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using System.Data
 // DataSet, DataTable, DataRow, DataColumn
;
using System.Text
 // StringBuilder
;

namespace WebApplication1.Pages
{
    public class Ex13Model : PageModel
    {
        public DataSet DS;
        public void OnGet()
        {
            DS = new DataSet();
            DataTable dt = new DataTable("People");
            dt.Columns.Add(new DataColumn(@"ID", typeof(int)));
            dt.Columns.Add(new DataColumn(@"Name", typeof(string)));
        }
    }
}
