/*
 * Builds an in-memory DataSet with no database: one table "People" with an int ID column and a
 * string Name column, holding two rows.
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
    public class Ex12Model : PageModel
    {
        public DataSet DS;
        public void OnGet()
        {
            DS = new DataSet();
            DataTable dt = new DataTable("People");
            dt.Columns.Add(new DataColumn(@"ID", typeof(int)));
            dt.Columns.Add(new DataColumn(@"Name", typeof(string)));

            // Rows.Add fills columns by position, so the array must follow column order; a value
            // that cannot convert to its column's type throws.
            dt.Rows.Add(new object[] { 6, "Avery" });
            dt.Rows.Add(new object[] { 7, "Morgan" });

            DS.Tables.Add(dt);
        }
    }
}
