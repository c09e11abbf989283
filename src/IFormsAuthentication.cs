/*
 * Declares setting an auth cookie for a user name, and signing out.
 */
namespace MvcApplication4.Controllers
{
    public interface IFormsAuthentication
    {
        void SetAuthCookie(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
