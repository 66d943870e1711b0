/*
 * Five page models each run one database call in OnGet. Ex14 and Ex15 fill DS from stored
 * procedures. Ex16 reads a count through a stored-procedure output parameter. Ex17 inserts a fixed
 * member named demouser, and Ex18 deletes it by name.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Data;
using System.Data.SqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex14Model : PageModel
    {
        public DataSet DS = new DataSet();

        public void OnGet()
        {
            using (SqlDataAdapter da = new SqlDataAdapter("AllStates", new SqlConnection(DB.ConnString)))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(DS, "AllStates");
            }
        }
    }

    public class Ex15Model : PageModel
    {
        public DataSet DS = new DataSet();

        /// <summary>
        /// minStates is bound from the request and is 0 when the value is missing or not a whole
        /// number.
        /// </summary>
        public void OnGet(int minStates)
        {
            using (SqlDataAdapter da = new SqlDataAdapter("CountryByStateNumbers", new SqlConnection(DB.ConnString)))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@MinNumberOfStates", SqlDbType.Int);
                da.SelectCommand.Parameters["@MinNumberOfStates"].Direction = ParameterDirection.Input;
                da.SelectCommand.Parameters["@MinNumberOfStates"].Value = minStates;
                // This table name, spaces included, is the key the page must use to read the
                // result from DS.
                da.Fill(DS, "Countries By Min No of States");
            }
        }
    }

    public class Ex16Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            using (SqlConnection conn = new SqlConnection(DB.ConnString))
            {
                SqlCommand cmd = new SqlCommand("TotalNumberOfStates", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@TotalNoOfStates", SqlDbType.Int);
                cmd.Parameters["@TotalNoOfStates"].Direction = ParameterDirection.Output;
                conn.Open();
                cmd.ExecuteNonQuery();
                // The output value arrives as an object. A NULL output converts to an empty
                // string, which int.Parse rejects with a FormatException.
                TotalNumberOfStates= int.Parse(cmd.Parameters["@TotalNoOfStates"].Value.ToString());
            }
        }
    }

    public class Ex17Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            using (SqlConnection conn = new SqlConnection(DB.ConnString))
            {
                // The VALUES list is matched to Member's columns by position, so it follows the
                // table's column order. Each visit adds another row unless the table forbids
                // duplicates.
                SqlCommand cmd = new SqlCommand("INSERT INTO Member Values ('demouser', 'PASSWORD_PLACEHOLDER', '')", conn);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }

    public class Ex18Model : PageModel
    {
        public int TotalNumberOfStates;
        public void OnGet()
        {
            using (SqlConnection conn = new SqlConnection(DB.ConnString))
            {
                // Removes every member named demouser, so a single call clears all rows added by
                // repeated Ex17 visits; when none exist, no rows are affected.
                SqlCommand cmd = new SqlCommand("DELETE FROM Member WHERE Name=@memberName", conn);
                cmd.Parameters.AddWithValue("@memberName", "demouser");
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
