/*
 * Builds a DataSet holding a "State" table with four typed columns, one row per state in the
 * cached DB.States list, without querying the database.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Data;
using WebApplication1.Model;

namespace WebApplication1.Pages
{
    public class Ex13Model : PageModel
    {
        public System.Data.DataSet DS;

        public void OnGet()
        {
            DS = new System.Data.DataSet();
            var table = DS.Tables.Add("State");
            table.Columns.Add("Country", typeof(string));
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("LocalName", typeof(string));
            // Rows follow the list's order, the order the reader returned them at startup. An
            // empty list gives a table with columns but no rows.
            foreach (var state in DB.States)
            {
                // NewRow gives a detached row with this table's schema, and it belongs to the
                // table only after Rows.Add.
                var row = table.NewRow();
                row["Country"] = state.Country;
                row["ID"] = state.ID;
                row["Name"] = state.Name;
                row["LocalName"] = state.LocalName;
                table.Rows.Add(row);
            }
        }
    }
}
