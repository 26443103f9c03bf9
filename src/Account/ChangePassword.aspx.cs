/*
 * Code-behind for the change-password page; it exposes the ChangeUserPassword control and adds no
 * load logic.
 */
namespace BingMapProjectDemo.Account {
    public class ChangePassword : System.Web.UI.Page {
        protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;
        protected void Page_Load(object sender, System.EventArgs e) {
        }
    }
}
