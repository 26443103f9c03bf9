/*
 * Registration page that keeps the ReturnUrl query value only when it is app-local, then signs the
 * new user in and redirects there or to the root.
 */
namespace BingMapProjectDemo.Account {
    public class Register : System.Web.UI.Page {
        protected System.Web.UI.WebControls.CreateUserWizard RegisterUser;
        protected System.Web.UI.WebControls.CreateUserWizardStep RegisterUserWizardStep;
        protected void Page_Load(object sender, System.EventArgs e) {
            
            string returnUrl = Request.QueryString["ReturnUrl"];
            if (IsLocalUrl(returnUrl))
            {
                RegisterUser.ContinueDestinationPageUrl = returnUrl;
            }
        }
        /// <summary>
        /// Accepts only "/x" or "~/x" with no whitespace or control characters; "//host" and
        /// "/\host" fail at url[start], while "/Default.aspx" passes with start 1 and url[1] 'D'.
        /// </summary>
        private static bool IsLocalUrl(string url) {
            if (string.IsNullOrEmpty(url)) {
                return false;
            }
            foreach (char c in url) {
                if (char.IsControl(c) || char.IsWhiteSpace(c)) {
                    return false;
                }
            }
            int start;
            if (url[0] == '/') {
                start = 1;
            } else if (url.Length > 1 && url[0] == '~' && url[1] == '/') {
                start = 2;
            } else {
                return false;
            }
            return url.Length == start || (url[start] != '/' && url[start] != '\\');
        }
        /// <summary>
        /// Signs in with a session-only cookie, then redirects to the local URL that Page_Load
        /// kept, or to the app root "~/" when none was kept.
        /// </summary>
        protected void RegisterUser_CreatedUser(object sender, System.EventArgs e) {
                
            System.Web.Security.FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (string.IsNullOrEmpty(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
