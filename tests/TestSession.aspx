<%@ Page Language="C#" %>
<%-- Test-only: stands for the larger site's pages that leave values in the session (?key=value&...; Total is a
     comma-separated list of HotelIDs). "site.sh test" serves it beside a copy of the site; src/ never holds it. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session.Clear();
        foreach (string key in Request.QueryString.AllKeys)
            Session[key] = key == "Total" ? (object)Request.QueryString[key].Split(',') : Request.QueryString[key];
        Response.Write("ok");
    }
</script>
