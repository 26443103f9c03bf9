/*
 * Code-behind for the password-change confirmation page, with an empty load handler.
 */
namespace BingMapProjectDemo.Account {
    public class ChangePasswordSuccess : System.Web.UI.Page {
        protected void Page_Load(object sender, System.EventArgs e) {
        }
    }
}
