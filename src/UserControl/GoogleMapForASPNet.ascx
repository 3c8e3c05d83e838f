<%-- Stand-in for the Google map control: its code is stubs/GoogleMap/GoogleMapForASPNet.cs (src/Bin/GoogleMap.dll). --%>
<%@ Control Language="C#" Inherits="GoogleMapForASPNet" %>
