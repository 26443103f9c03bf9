/*
 * Checks which panels the default page renders, by looking for their element ids in the HTML after
 * each postback.
 */
using Xunit;

[Collection("site")]
public class DefaultTests {
    readonly Browser b = new();

    /// <summary>
    /// Both arguments are space-separated ids: each shown id must appear in the page and each
    /// hidden one must not.
    /// </summary>
    void Shows(string shown, string hidden) {
        foreach (var id in shown.Split(' ')) Assert.Contains($"id=\"{id}\"", b.Page);
        foreach (var id in hidden.Split(' ')) Assert.DoesNotContain($"id=\"{id}\"", b.Page);
    }

    [Fact]
    public void FirstVisitShowsAddressTab() {
        b.Get("/");
        Shows("pnSearchAddress pnLeftMenu pnFootertd", "pnSearchRoute pnLeftMenu2 pnFootertt");
    }

    [Fact]
    public void TabsSwitchBetweenRouteAndAddress() {
        b.Get("/");
        // An image button posts its click as name.x and name.y coordinates, so this acts as a
        // click on tt.
        b.Post("tt.x", "1", "tt.y", "1");
        Shows("pnSearchRoute pnLeftMenu2 pnFootertt", "pnSearchAddress pnLeftMenu pnFootertd");
        b.Post("td.x", "1", "td.y", "1");
        Shows("pnSearchAddress pnLeftMenu pnFootertd", "pnSearchRoute pnLeftMenu2 pnFootertt");
    }

    [Fact]
    public void SideMenuShowsChosenControl() {
        b.Get("/");
        b.Post("tt.x", "1", "tt.y", "1");
        // Setting __EVENTTARGET makes the server raise the postback event of that link button.
        b.Post("__EVENTTARGET", "lbtnHuongDan2");
        Assert.Contains("<h2>Hướng dẫn</h2>", b.Page);
        Shows("pnSearchRoute", "pnLeftMenu2");
        b.Post("td.x", "1", "td.y", "1");
        b.Post("__EVENTTARGET", "lbtnDuongDi");
        Assert.DoesNotContain("<h2>", b.Page);
    }

    [Fact]
    public void AboutOpensInMasterPage() {
        b.Get("/About.aspx");
        Assert.Contains("<h2>About</h2>", b.Page);
        Assert.Contains(">Home</a>", b.Page);
    }
}
