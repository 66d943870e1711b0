/*
 * Counts every row in State and stores the total in TotalNumberOfStates for the page to show.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex16Model : PageModel
    {

        public int TotalNumberOfStates;
        public void OnGet()
        {
            using MySqlConnection conn = new(DB.ConnString);
            conn.Open();

            using MySqlCommand comm = conn.CreateCommand();
            comm.CommandText = @"
select
count(*) C
from
State";

            // MySQL returns COUNT(*) as a boxed long, so it is unboxed as long before narrowing to
            // int; a direct (int) cast would throw InvalidCastException.
            TotalNumberOfStates = (int)((long)comm.ExecuteScalar());
        }
    }
}
