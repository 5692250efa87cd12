<%-- Stand-in for the executive sign-in, an outside service that this site only uses: it checks no
     password and signs in, with forms authentication, whoever posts the form. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod != "POST")
            return;
        // Holds the posted values in URL query-string form, each URL-encoded, as URLMessage reads them.
        var userData = HttpUtility.ParseQueryString("");
        userData.Add(Request.Form);
        var ticket = new FormsAuthenticationTicket(1, Request.Form["ExecutiveUserName"], DateTime.Now,
            DateTime.Now.AddMinutes(30), false, userData.ToString());
        Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
        Response.Redirect("PatchRelease.aspx", false);
    }
</script>
<html>
<body>
<form method="post">
ExecutiveUserName <input name="ExecutiveUserName"/><br/>
ExecutiveUserID <input name="ExecutiveUserID"/><br/>
TokenRights <input name="TokenRights"/><br/>
AppMode <input name="AppMode"/><br/>
<input type="submit" value="Sign in"/>
</form>
</body>
</html>
