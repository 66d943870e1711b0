/*
 * Holds the shared connection string and in-memory copies of the Country, State and Member tables.
 * The static constructor runs once, on first use of any DB member, including a page reading
 * ConnString. It loads all three lists before that member is returned. If loading throws, the type
 * cannot be initialized and later uses of DB fail too. FindState, by contrast, queries the
 * database on every enumeration.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace WebApplication1.Model
{
    public class DB
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so ConnString and the
        /// lists already exist when loading starts.
        /// </summary>
        public static string ConnString = $"Server=(local);Initial Catalog=MyDB;Integrated Security=True";

        public static List<Country> Countries = new List<Country>();
        public static List<State> States = new List<State>();
        public static List<Member> Members = new List<Member>();

        static DB()
        {
            using (SqlConnection conn = new SqlConnection(ConnString))
            {
                string sqlCountry = "SELECT * FROM Country";
                SqlCommand cmd = new SqlCommand(sqlCountry, conn);
                conn.Open();
                // Each reader is disposed before the next ExecuteReader, because without multiple
                // active result sets a connection allows only one open reader.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        Countries.Add(new Country
                        {
                            Code = rdr["Code"].ToString(),
                            Name = rdr["Name"].ToString()
                        }
                        );
                    }
                }


                string sqlState = "SELECT * FROM State";
                // The same command and open connection are reused; only the SQL text changes.
                cmd.CommandText = sqlState;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // A NULL LocalName becomes an empty string here rather than the name,
                        // unlike the COALESCE used in Ex11.
                        States.Add(new State
                        {
                            ID = int.Parse(rdr["ID"].ToString()),
                            Country = rdr["Country"].ToString(),
                            Name = rdr["Name"].ToString(),
                            LocalName = rdr["LocalName"].ToString()
                        }
                        );
                    }
                }


                string sqlMember = "SELECT * FROM Member";
                cmd.CommandText = sqlMember;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        Members.Add(new Member
                        {
                            Name = rdr["Name"].ToString(),
                            Password = rdr["Password"].ToString(),
                            EMail = rdr["EMail"].ToString()
                        }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// As an iterator, this opens the connection only when enumeration starts and closes it
        /// when enumeration finishes or the enumerator is disposed. Each foreach therefore runs the
        /// query again.
        /// </summary>
        public static IEnumerable<State> FindState(string countryName)
        {
            using (SqlConnection conn = new SqlConnection(ConnString))
            {
                string sql = "SELECT s.* FROM State s JOIN Country c ON s.Country = c.Code " +
                    " WHERE c.Name = @countryName";

                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@countryName", countryName ?? "");
                conn.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        yield return new State
                        {
                            ID = int.Parse(dr["ID"].ToString()),
                            Country = dr["Country"].ToString(),
                            Name = dr["Name"].ToString(),
                            LocalName = dr["LocalName"].ToString()
                        };
                    }
                }
            }
        }
    }
}
