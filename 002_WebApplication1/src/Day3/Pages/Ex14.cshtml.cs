/*
 * Loads one row for the state with ID 120 into the DataSet table "StateList": its name, its local
 * name or "-" when that is null, the count of City rows whose State is 120, and its country's name
 * from a subquery.
 */
using System.Linq;
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex14Model : PageModel
    {
        public DataSet DS;
        public void OnGet()
        {
            DS = new DataSet();

            using MySqlConnection conn = new(DB.ConnString);
            conn.Open();

            // The derived table C is a count with no GROUP BY, so it has exactly one row; the
            // cross join then keeps one row per state matching ID 120, and both 120s must change
            // together.
            MySqlDataAdapter da = new()
            {
                SelectCommand = new MySqlCommand
                {
                    Connection = conn,
                    CommandText = @"
select
	S.Name StateName,
    IFNULL(S.LocalName, '-') LocalName,
    NumberOfCityCount NumberOfCities,
    (select C2.Name from Country C2 where C2.Code = S.Country) Country
from
	State S,
    ( select
        count(*) NumberOfCityCount
    from
        City
    where
        State = 120
    ) C
where
	S.ID = 120"
            }
            };

            da.Fill(DS, "StateList");
        }
    }
}
