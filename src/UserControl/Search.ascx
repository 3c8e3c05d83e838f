<%@ Control Language="C#" %>
<a href="CustomerSearch.aspx?value=1&amp;country=&amp;state=&amp;district=&amp;city=">Search Hotels</a>
