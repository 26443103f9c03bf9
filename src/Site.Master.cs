/*
 * Master page that gives content pages the HeadContent and MainContent placeholders; its load
 * handler is empty.
 */
namespace BingMapProjectDemo {
    public class SiteMaster : System.Web.UI.MasterPage {
        protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        protected void Page_Load(object sender, System.EventArgs e) {
        }
    }
}
