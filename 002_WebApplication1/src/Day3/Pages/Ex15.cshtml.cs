/*
 * Lists countries that have a state whose name begins with T and more than minStates states in
 * all, with the government form ("-" when null) and a count, sorted by name descending, and fills
 * table "CountryList" in DS.
 */
using System.Linq;
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using MySql.Data.MySqlClient;
using WebApplication1.Model;

namespace Day3.Pages
{
    public class Ex15Model : PageModel
    {
        public DataSet DS;
        public void OnGet(int minStates)
        {
            DS = new DataSet();

            using MySqlConnection conn = new(DB.ConnString);
            conn.Open();

            // MinStates has one row per country, so NumberOfStates counts only the T-states: a
            // country with 10 states, 3 of them T-names, and minStates 5 shows 3. LIMIT 8, 100
            // skips the first 8 rows and returns at most 100.
            MySqlDataAdapter da = new()
            {
                SelectCommand = new MySqlCommand
                {
                    Connection = conn,
                    CommandText = @"
select
  C.Name CountryName,
  ifnull(C.GovernmentForm, '-') GovernmentForm,
  count(*) NumberOfStates
from
  Country C,
  ( select
      S.Country CountryCode,
      S.Name StateName
    from
      State S
    where
      S.Name like 'T%'
  ) FindState,
  (select
    S2.Country CountryCode
  from
    State S2
  group by
    S2.Country
  having
    count(*) > @minStates
  ) MinStates
where
  C.Code = FindState.CountryCode and
  C.Code = MinStates.CountryCode
group by
  C.Code
order by
  C.Name desc
limit
  8,
  100"
            },
            };

            // minStates binds from the query string and is 0 when absent, so by default every
            // country with a T-state qualifies.
            da.SelectCommand.Parameters.Add(new("@minStates", minStates));

            da.Fill(DS, "CountryList");
        }
    }
}
