/*
 * Drives the account pages of the running site through a Browser, which keeps cookies and posts
 * each page back with its hidden fields. The tests cover registering, logging in and changing a
 * password. Each test method gets its own class instance, and so its own user name, which keeps
 * tests apart in the shared user store. A test registers first, then signs in again or changes the
 * password as that user.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class AccountTests {
    Browser b = new();
    /// <summary>
    /// The name is "u" followed by the first 10 hex digits of a dash-free GUID, so one already in
    /// the user file is unlikely.
    /// </summary>
    readonly string name = "u" + Guid.NewGuid().ToString("N")[..10];

    HttpResponseMessage Register(string returnUrl) {
        // The form has to be fetched first, because Post reads its hidden fields and full control
        // names from the last page.
        b.Get("/Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
        return b.Post("UserName", name, "Password", "secret1", "ConfirmPassword", "secret1", "Email", "a@b.c", "StepNextButtonButton", "Create User");
    }

    HttpResponseMessage LogIn(string password) {
        // A new Browser has no cookies, so each login starts signed out.
        b = new Browser();
        // The ReturnUrl decodes to /About.aspx?a=1&b=2, which the successful login must redirect
        // to unchanged.
        b.Get("/Account/Login.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2");
        return b.Post("UserName", name, "Password", password, "LoginButton", "Log In");
    }

    HttpResponseMessage ChangePassword(string current) {
        b.Get("/Account/ChangePassword.aspx");
        return b.Post("CurrentPassword", current, "NewPassword", "secret2", "ConfirmNewPassword", "secret2", "ChangePasswordPushButton", "Change Password");
    }

    [Fact]
    public void RegisterSignsInAndGoesToReturnUrl() {
        Assert.Equal("/About.aspx", Register("/About.aspx").Headers.Location.OriginalString);
        Assert.True(b.SignedIn);
    }

    /// <summary>
    /// "~/About.aspx" should resolve to /About.aspx, while the protocol-relative, backslash and
    /// space cases should all fall back to "/".
    /// </summary>
    [Theory]
    [InlineData("//example.org", "/")]
    [InlineData("~/About.aspx", "/About.aspx")]
    [InlineData("/\\About.aspx", "/")]
    [InlineData("/About.aspx x", "/")]
    public void RegisterContinuesOnlyToLocalUrl(string returnUrl, string location) {
        Assert.Equal(location, Register(returnUrl).Headers.Location.OriginalString);
    }

    [Fact]
    public void RegisterRefusesTakenName() {
        Register("/");
        b = new Browser();
        // Registering the same name again should give a 200 re-render with an error, not a
        // redirect.
        Assert.Equal(HttpStatusCode.OK, Register("/").StatusCode);
        Assert.Contains("Please enter a different user name.", b.Page);
        Assert.False(b.SignedIn);
    }

    [Fact]
    public void LogInPassesReturnUrlOn() {
        Register("/");
        Assert.Equal(HttpStatusCode.OK, LogIn("wrong1").StatusCode);
        Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2\"", b.Page);
        Assert.Contains("Your login attempt was not successful.", b.Page);
        Assert.False(b.SignedIn);
        Assert.Equal("/About.aspx?a=1&b=2", LogIn("secret1").Headers.Location.OriginalString);
        Assert.True(b.SignedIn);
    }

    [Fact]
    public void ChangePasswordReplacesPassword() {
        // A signed-out visitor should be sent to the login page, with this page as the ReturnUrl.
        Assert.Equal("/Account/Login.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx", b.Get("/Account/ChangePassword.aspx").Headers.Location.OriginalString);
        Register("/");
        ChangePassword("wrong1");
        Assert.Contains("Password incorrect or New Password invalid.", b.Page);
        ChangePassword("secret1");
        Assert.Equal("/Account/ChangePasswordSuccess.aspx", b.Post("ContinuePushButton", "Continue").Headers.Location.OriginalString);
        // After the change, the old password should fail with a 200 page and the new one should
        // redirect with 302 Found.
        Assert.Equal(HttpStatusCode.OK, LogIn("secret1").StatusCode);
        Assert.Equal(HttpStatusCode.Found, LogIn("secret2").StatusCode);
    }
}
