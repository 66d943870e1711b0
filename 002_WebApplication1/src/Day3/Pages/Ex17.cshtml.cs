/*
 * Counts the rows of State with a single-line query and stores the total in TotalNumberOfStates.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex17Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            using MySqlConnection conn = new(DB.ConnString);
            conn.Open();

            using MySqlCommand comm = conn.CreateCommand();
            comm.CommandText = @"select count(*) C from State";

            // The using declarations dispose comm and then conn when the method ends, in reverse
            // order of declaration.
            TotalNumberOfStates = (int)((long)comm.ExecuteScalar());
        }
    }
}
