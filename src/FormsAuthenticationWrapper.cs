/*
 * Wraps the static forms-authentication calls behind IFormsAuthentication, passing the arguments
 * straight through, so callers can depend on the interface instead.
 */
using System.Web;
using System.Web.Security;

namespace MvcApplication4.Controllers
{
    public class FormsAuthenticationWrapper : IFormsAuthentication
    {
        public void SetAuthCookie(string userName, bool createPersistentCookie)
        {
            FormsAuthentication.SetAuthCookie(userName, createPersistentCookie);
        }

        public void SignOut()
        {
            FormsAuthentication.SignOut();
        }
    }
}
