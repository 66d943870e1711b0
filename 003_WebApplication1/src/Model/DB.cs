using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Data.SqlClient;

namespace WebApplication1.Model
{
    public class DB
    {
        public static string ConnString;
        public static List<Country> Countries;
        public static List<State> States;
        public static List<Member> Members;

        public static IEnumerable<State> FindState(string countryName)
        {
            foreach (var i in States)
            {
                if (countryName == i.Country)
                    yield return i;
            }
        }
    }

    
}
