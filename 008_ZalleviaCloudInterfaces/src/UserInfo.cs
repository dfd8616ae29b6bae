/*
 * Holds a user's name and email address as plain strings.
 */
namespace Zallevia.Cloud.Interfaces
{
    public struct UserInfo
    {
        public string Name;
        public string Email;
    }
}
