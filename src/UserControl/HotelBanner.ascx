<%@ Control Language="C#" %>
<div class="banner"><h1>ONLINE HOTEL</h1></div>
