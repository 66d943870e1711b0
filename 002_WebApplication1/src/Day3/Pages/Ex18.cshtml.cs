/*
 * Runs the State row count several times: first through one command normally, then on that same
 * command after Dispose and after Cancel, and last through a new command on the same open
 * connection; each successful assignment overwrites TotalNumberOfStates.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex18Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            using MySqlConnection conn = new(DB.ConnString);
            conn.Open();

            using MySqlCommand comm = conn.CreateCommand();

            comm.CommandText = @"select count(*) C from State";
            TotalNumberOfStates = (int)((long)comm.ExecuteScalar());

            { // dispose()
                comm.Dispose();
                comm.CommandText = @"select count(*) C from State";
                TotalNumberOfStates = (int)((long)comm.ExecuteScalar());
            }

            { // close()
                // The count read in this block is discarded, so TotalNumberOfStates is not changed
                // here.
                comm.Cancel();
                comm.CommandText = @"select count(*) C from State";
                comm.ExecuteScalar();
            }

            { // single use
                using MySqlCommand comm2 = conn.CreateCommand();
                // comm2 belongs to this block, so its using disposes it at the closing brace while
                // conn stays open until the method ends.
                comm2.CommandText = @"select count(*) C from State";
                TotalNumberOfStates = (int)((long)comm2.ExecuteScalar());
            }
        }
    }
}
