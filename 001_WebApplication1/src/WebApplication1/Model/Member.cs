/*
 * Holds a member's name, password and e-mail, which are fixed after object initialization.
 */
namespace WebApplication1.Model
{
    public class Member
    {
        public string Name { get; init; }
        public string Password { get; init; }
        public string EMail { get; init; }
    }
}
