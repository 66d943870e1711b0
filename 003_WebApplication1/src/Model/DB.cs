/*
 * Loads the Country, State and Member tables once into static in-memory lists, and the pages then
 * read those lists instead of querying again. The static constructor does the loading, and it runs
 * before the first access to any DB member. FindState filters the cached states by country name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Data.SqlClient;

namespace WebApplication1.Model
{
    public class DB
    {
        public static string ConnString = "Server=(local);Initial Catalog=MyDB;Integrated Security=True";
        public static List<Country> Countries = new List<Country>();
        public static List<State> States = new List<State>();
        public static List<Member> Members = new List<Member>();

        /// <summary>
        /// One connection and one command serve all three queries. Each reader sits in its own
        /// using block, so it is closed before CommandText changes for the next query. If any query
        /// throws, the type initializer fails, and every later use of DB throws
        /// TypeInitializationException.
        /// </summary>
        static DB()
        {
            using (var conn = new Microsoft.Data.SqlClient.SqlConnection(ConnString))
            {
                var cmd = new Microsoft.Data.SqlClient.SqlCommand("SELECT * FROM Country", conn);
                conn.Open();
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                        Countries.Add(new Country { Code = rdr["Code"].ToString(), Name = rdr["Name"].ToString() });
                }

                // FindState matches a country's name, so each state carries its country's name
                cmd.CommandText = "SELECT S.ID, C.Name Country, S.Name, S.LocalName FROM State S JOIN Country C ON S.Country = C.Code";
                using (var rdr = cmd.ExecuteReader())
                {
                    // ID is read as text and parsed, so a NULL ID becomes an empty string
                    // (DBNull.ToString) and int.Parse throws.
                    while (rdr.Read())
                        States.Add(new State
                        {
                            ID = int.Parse(rdr["ID"].ToString()),
                            Country = rdr["Country"].ToString(),
                            Name = rdr["Name"].ToString(),
                            LocalName = rdr["LocalName"].ToString()
                        });
                }

                cmd.CommandText = "SELECT * FROM Member";
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                        Members.Add(new Member
                        {
                            Name = rdr["Name"].ToString(),
                            Password = rdr["Password"].ToString(),
                            EMail = rdr["EMail"].ToString()
                        });
                }
            }
        }

        /// <summary>
        /// Lazily yields each cached state whose Country equals countryName, using ordinal,
        /// case-sensitive equality. Country holds the joined country name rather than the code. The
        /// stored values come from ToString and are never null, so a null argument matches nothing.
        /// </summary>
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
