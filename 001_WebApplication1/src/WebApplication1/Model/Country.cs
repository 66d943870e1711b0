/*
 * Holds a country's code and name, which can be set only during object initialization.
 */
namespace WebApplication1.Model
{
    public class Country
    {
        public string Code { get; init; }
        public string Name { get; init; }
    }
}
