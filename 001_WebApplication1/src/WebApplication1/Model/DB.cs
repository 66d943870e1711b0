/*
 * Holds countries, states and members in static lists that the whole process shares, and FindState
 * filters the states by country.
 */
using System.Collections.Generic;

namespace WebApplication1.Model
{
    public class DB
    {
        public static string ConnString;

        public static List<Country> Countries = new List<Country>();

        public static List<State> States = new List<State>();

        public static List<Member> Members = new List<Member>();

        /// <summary>
        /// Lazily yields each state whose Country equals the argument exactly, using case-sensitive
        /// ordinal comparison. No match gives an empty sequence, and the filter runs again on every
        /// enumeration.
        /// </summary>
        public static IEnumerable<State> FindState(string countryName)
        {
            foreach(var item in States)
            {
                if(item.Country == countryName)
                {
                    yield return item;
                }
            }
        }

        
    }
}
