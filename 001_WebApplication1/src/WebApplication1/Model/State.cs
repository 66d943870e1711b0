/*
 * Holds a state's ID, owning country, name and local name, and DB.FindState matches on Country.
 */
namespace WebApplication1.Model
{
    public class State
    {
        public int ID { get; init; }
        public string Country { get; init; }
        public string Name { get; init; }
        public string LocalName { get; init; }
    }
}
