/*
 * Code-behind for the didong user control; its load handler is empty.
 */
namespace BingMapProjectDemo {
    public class didong : System.Web.UI.UserControl {
        protected void Page_Load(object sender, System.EventArgs e) {
        }
    }
}
