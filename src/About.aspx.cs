/*
 * Code-behind for the About page; its load handler does nothing.
 */
namespace BingMapProjectDemo {
    public class About : System.Web.UI.Page {
        protected void Page_Load(object sender, System.EventArgs e) {
        }
    }
}
