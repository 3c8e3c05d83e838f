using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// One visitor of the site: keeps its own session, follows no redirect, and posts the last page's form back.
public class Visitor
{
    private readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };
    private string url;
    public string Html;
    public string Location;

    // Leaves values in the session as the larger site's pages would, through the tests' TestSession.aspx.
    public Visitor Session(string query)
    {
        return Get("TestSession.aspx?" + query);
    }

    public Visitor Get(string path)
    {
        url = path;
        return Answer(client.GetAsync(path).Result);
    }

    // Posts the last page back with its hidden fields and the given name, value pairs.
    public Visitor Post(params string[] fields)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match field in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form[field.Groups[1].Value] = WebUtility.HtmlDecode(field.Groups[2].Value);
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        return Answer(client.PostAsync(url, new FormUrlEncodedContent(form)).Result);
    }

    // Follows the last redirect.
    public Visitor Follow()
    {
        return Get(Location.TrimStart('/'));
    }

    public int Count(string text)
    {
        return Regex.Matches(Html, Regex.Escape(text)).Count;
    }

    private Visitor Answer(HttpResponseMessage response)
    {
        Html = response.Content.ReadAsStringAsync().Result;
        Location = response.Headers.Location == null ? null : WebUtility.UrlDecode(response.Headers.Location.OriginalString);
        Assert.True(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Found, Html);
        return this;
    }
}
