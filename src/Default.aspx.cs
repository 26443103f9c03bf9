/*
 * Runs a two-tab search page by toggling control visibility. TimDuong selects the td tab and
 * TimTuyen the tt tab, each switching tab panels, search panels, left menus and footers as a set.
 * First load starts on TimDuong, the image-button handlers switch tabs on postback, and four
 * left-menu handlers record a choice and hide pnLeftMenu2.
 */
namespace BingMapProjectDemo {
    public class _Default : System.Web.UI.Page {
        
        /// <summary>
        /// Static, so one value is shared by every request and user of the application; any tab
        /// switch overwrites it for all of them.
        /// </summary>
        public static string strMenuTabSearch = "td";
        
        /// <summary>
        /// Static like the tab string; the left-menu handlers set it to duongdi, lienhe, didong or
        /// huongdan.
        /// </summary>
        public static string strLeftMenuSearch = "duongdi";
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected System.Web.UI.WebControls.Panel pn_tabmenutd;
        
        protected System.Web.UI.WebControls.ImageButton td;
        
        protected System.Web.UI.WebControls.Panel pn_tabmenutd_hover;
        
        protected System.Web.UI.WebControls.ImageButton td_hover;
        
        protected System.Web.UI.WebControls.Panel pn_tabmenutt;
        
        protected System.Web.UI.WebControls.ImageButton tt;
        
        protected System.Web.UI.WebControls.Panel pn_tabmenutt_hover;
        
        protected System.Web.UI.WebControls.ImageButton tt_hover;
        
        protected System.Web.UI.WebControls.Panel pnSearchRoute;
        
        protected System.Web.UI.WebControls.Panel pnSearchAddress;
        
        protected System.Web.UI.WebControls.Panel pnLeftMenu2;
        
        protected System.Web.UI.WebControls.Panel pnLeftMenu;
        
        protected System.Web.UI.WebControls.LinkButton lbtnDuongDi2;
        
        protected System.Web.UI.WebControls.LinkButton lbtnDiDong2;
        
        protected System.Web.UI.WebControls.LinkButton lbtnHuongDan2;
        
        protected System.Web.UI.WebControls.LinkButton LienHe2;
        
        protected System.Web.UI.WebControls.Label Label1;


        protected huongdan tabhuongdan;

        protected lienhe tablienhe;

        protected didong tabdidong;

        protected System.Web.UI.WebControls.Panel pnFootertd;

        protected System.Web.UI.WebControls.Panel pnFootertt;
        
        protected void Page_Load(object sender, System.EventArgs e) {
            // Runs only on the first GET; on postbacks the panels keep the visibility from view
            // state, so calling TimDuong here would undo a tt selection.
            if (!this.IsPostBack) {
                this.TimDuong();
            }
        }
        
        /// <summary>
        /// Shows the td tab's hover panel and td_hover, and shows the plain tt panel as the other
        /// tab; pnSearchAddress, pnLeftMenu and pnFootertd appear while their tt counterparts hide.
        /// </summary>
        public void TimDuong() {
            strMenuTabSearch = "td";
            this.pn_tabmenutd.Visible = false;
            this.pn_tabmenutd_hover.Visible = true;
            this.td_hover.Visible = true;
            this.pn_tabmenutt.Visible = true;
            this.pn_tabmenutt_hover.Visible = false;
            this.pnSearchRoute.Visible = false;
            this.pnSearchAddress.Visible = true;
            this.pnLeftMenu.Visible = true;
            this.pnLeftMenu2.Visible = false;
            this.pnFootertd.Visible = true;
            this.pnFootertt.Visible = false;
        }
        
        /// <summary>
        /// Does the reverse of TimDuong for the tt tab but leaves td_hover unchanged.
        /// </summary>
        public void TimTuyen() {
            strMenuTabSearch = "tt";
            this.pn_tabmenutd.Visible = true;
            this.pn_tabmenutd_hover.Visible = false;
            this.pn_tabmenutt.Visible = false;
            this.pn_tabmenutt_hover.Visible = true;
            this.pnSearchRoute.Visible = true;
            this.pnLeftMenu2.Visible = true;
            this.pnLeftMenu.Visible = false;
            this.pnSearchAddress.Visible = false;
            this.pnFootertd.Visible = false;
            this.pnFootertt.Visible = true;
        }
        
        protected void tt_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
            this.TimTuyen();
        }
        
        protected void td_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
            this.TimDuong();
        }
        
        /// <summary>
        /// Each left-menu handler stores its item name and hides pnLeftMenu2, which only TimTuyen
        /// shows; the other panels stay as they were.
        /// </summary>
        protected void duongdi_Click(object sender, System.EventArgs e) {
            strLeftMenuSearch = "duongdi";
            this.pnLeftMenu2.Visible = false;
        }
        
        protected void lienhe_Click(object sender, System.EventArgs e) {
            strLeftMenuSearch = "lienhe";
            this.pnLeftMenu2.Visible = false;
        }
        
        protected void didong_Click(object sender, System.EventArgs e) {
            strLeftMenuSearch = "didong";
            this.pnLeftMenu2.Visible = false;
        }
        
        protected void huongdan_Click(object sender, System.EventArgs e) {
            strLeftMenuSearch = "huongdan";
            this.pnLeftMenu2.Visible = false;
        }
    }
}
