<%@ Control Language="C#" %>
<a href="Welcome.aspx">Home</a>
