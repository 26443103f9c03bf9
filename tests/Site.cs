using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Starts the site with the README's start command on a free loopback port, and stops it at the end.
public class Site : IDisposable {
    public static string Root;
    readonly Process process;

    public Site() {
        var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Root = "http://127.0.0.1:" + port;
        process = Process.Start("bash", ["../../../../run.sh", port.ToString()]);
        for (var until = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000)) {
            try {
                if (new Browser().Get("/").IsSuccessStatusCode) return;
            } catch (AggregateException) when (DateTime.Now < until && !process.HasExited) { }
        }
    }

    public void Dispose() {
        Process.Start("kill", process.Id.ToString()).WaitForExit();
        process.WaitForExit();
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// One visitor: its cookies, its last page, and posting that page back with its hidden fields.
public class Browser {
    readonly HttpClient client = new(new HttpClientHandler { AllowAutoRedirect = false });
    public string Page, Url;

    public HttpResponseMessage Get(string url) => Keep(url, client.GetAsync(Site.Root + url).Result);

    // A field is named by the end of its name in the page, as "UserName" for "ctl00$...$UserName".
    public HttpResponseMessage Post(params string[] fields) {
        var form = Regex.Matches(Page, "id=\"(__\\w+)\" value=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        for (int i = 0; i < fields.Length; i += 2) {
            var name = Regex.Match(Page, "name=\"([^\"]*\\$" + Regex.Escape(fields[i]) + ")\"");
            form[name.Success ? name.Groups[1].Value : fields[i]] = fields[i + 1];
        }
        return Keep(Url, client.PostAsync(Site.Root + Url, new FormUrlEncodedContent(form)).Result);
    }

    HttpResponseMessage Keep(string url, HttpResponseMessage response) {
        Url = url;
        Page = response.Content.ReadAsStringAsync().Result;
        return response;
    }

    public bool SignedIn => Get("/About.aspx").IsSuccessStatusCode && Page.Contains("Log Out");
}
