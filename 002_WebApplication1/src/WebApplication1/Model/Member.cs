/*
 * Member record with name, password and e-mail, each fixed after initialization.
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
