/*
 * Holds the shared MySQL connection string and finds a country's states in two queries: first the
 * country code by exact name, then each state joined to that code. FindState is an iterator, so
 * nothing runs until a caller enumerates it, and the connection stays open while rows are yielded.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace WebApplication1.Model
{
    public class DB
    {
        /// <summary>
        /// Pages open their own connections with DB.ConnString.
        /// </summary>
        public static string ConnString =
        @"Server=db.example;User Id=demo_user;Password=<password>;Database=demo_db;";
        public static List<Country> Countries;
        public static List<State> States;
        public static List<Member> Members;

        public static IEnumerable<State> FindState(string countryName)
        {
            using MySqlConnection conn = new(ConnString);
            conn.Open();

            using MySqlCommand command = conn.CreateCommand();

            command.CommandText = "SELECT code FROM Country WHERE Name = @name";
            command.Parameters.Add(
                new MySqlParameter("@name", countryName)
            );
        
            MySqlDataReader reader = command.ExecuteReader();

            string countryCode = null;
            // Only the first matching row is read; if several countries share the name, only the
            // first code is used.
            if (reader.Read())
            {
                countryCode = reader.GetString(
                   0
                );
            }

            reader.Close();

            // A name with no match leaves countryCode null, so the sequence is empty and the method
            // only closes the connection.
            if (countryCode != null)
            {
                command.CommandText = @"
SELECT
	C.Name, S.Name, S.LocalName
FROM
	Country C, State S
WHERE
	S.Country = C.Code AND
	Code = @countryCode
";
                /*
                COUNTRY  *    STATE
                                 |
                                 |
                CITY
                 */
                
                command.Parameters.Clear();
                // Clear removes @name before @countryCode is bound on the same reused command.
                command.Parameters.Add(
                    new MySqlParameter("@countryCode", countryCode)
                );

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Columns are read by position: country name, state name, local name.
                    // State.Country therefore holds the country's name, not its code, and ID stays
                    // 0.
                    yield return new State
                    {
                        Country = reader.GetString(0),
                        Name = reader.GetString(1),
                        LocalName = reader.IsDBNull(2) ? null : reader.GetString(2),
                    };
                }

                reader.Close();
            }

            conn.Close();
        }
    }
}
