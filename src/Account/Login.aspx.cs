/*
 * Login page that carries its own ReturnUrl query value over to the registration link.
 */
namespace BingMapProjectDemo.Account {
    public class Login : System.Web.UI.Page {
        protected System.Web.UI.WebControls.HyperLink RegisterHyperLink;
        protected System.Web.UI.WebControls.Login LoginUser;
        protected void Page_Load(object sender, System.EventArgs e) {
            // URL-encoded so the whole value stays a single query parameter for Register.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + System.Web.HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
                
        }
    }
}
