<%@ Control Language="C#" %>
<div class="footer">ONLINE HOTEL</div>
