/*
 * Plain data holder pairing a country's code with its display name.
 */
namespace WebApplication1.Model
{
    public class Country
    {
        public string Code { get; init; }
        public string Name { get; init; }
    }
}
