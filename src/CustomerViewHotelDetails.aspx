<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CustomerViewHotelDetails.aspx.cs" EnableViewStateMac="false" Inherits="CustomerViewHotelDetails" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<%@ Register Src="~/UserControl/HotelBanner.ascx" TagName="HotelBanner" TagPrefix="uc10" %>

<%@ Register Src="~/UserControl/GoogleMapForASPNet.ascx" TagName="GoogleMapForASPNet"
    TagPrefix="uc8" %>

<%@ Register Src="~/UserControl/HotelFooter.ascx" TagName="HotelFooter" TagPrefix="uc7" %>

<%@ Register Src="~/UserControl/HomeControl.ascx" TagName="HomeControl" TagPrefix="uc2" %>

<%@ Register Src="~/UserControl/Search.ascx" TagName="Search" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>|| ONLINE HOTEL ||</title>
    <link href="style/mainstyle.css" rel="stylesheet" type="text/css" media="screen" />
    <link rel="stylesheet" href="style/lightbox.css" type="text/css" />
    <script language="javascript" src="jsclass/lightbox.js" type="text/javascript"></script>
    
    <link href="style/calender.css" rel="stylesheet" type="text/css" />
    <script src="jsclass/calender.js" language="javascript" type="text/javascript"></script>
    
</head>
<body oncontextmenu="return false;">
    <form id="form1" runat="server">
    <div align="center" style="padding-right:10px; padding-left:10px;">
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
        <uc10:HotelBanner ID="HotelBanner1" runat="server" />
		<div>
            <br />
		<div id="widebar">
            <table border="0" cellpadding="0" cellspacing="0" style="width:100%;" >
                <tr>
                    <td align="center" style="width: 20%" valign=top>
                        <uc1:Search ID="Search1" runat="server" />
                            <br />
                        <uc2:HomeControl ID="HomeControl2" runat="server" />
                        <br />
                    </td>
                    <td align="center" style="vertical-align:top">
                        <div>
                        <asp:Panel ID="Panel1" runat="server" Width="100%" 
                                HorizontalAlign="Center">
                            <TABLE id="Table1" style="WIDTH: 100%" border="0" cellSpacing="1"
                            cellPadding="1">
                                <TBODY>
                                    <TR>
                                        <TD align="left" bgcolor=#ffffcc>
                                            <SPAN style="FONT-SIZE: 10pt; COLOR: #660066"><STRONG>
                                            <asp:PlaceHolder ID="PlaceHolder_Star" 
                                                runat="server"></asp:PlaceHolder>
                                            </STRONG></SPAN></TD>
                                    </TR>
                                    <TR>
                                        <TD align="center" style="WIDTH: 30%; HEIGHT: 87px;" valign="top"><a id="a_Image" runat="server" rel="lightbox"><asp:Image ID="Image_show" runat="server" class="effect1" 
                                                onmousedown="this.className='effect3'" onmouseover="this.className='effect'" 
                                                onmouseout="this.className='effect1'" Height="200px" Width="160px" /></a></TD>
                                <TD align=center style="width:70%" valign="top">
                                    <asp:Label ID="lbl_nm" runat="server" Font-Bold="True" Font-Italic="False" 
                                        Font-Names="Times New Roman" Font-Size="14pt" ForeColor="#3366CC"></asp:Label>
        <asp:Panel ID="Panel2" runat="server" Height="145px" HorizontalAlign="Center" 
                                                Width="98%">
                                                <TABLE>
                                                <TBODY>
                                                    <tr>
                                                        <td align="right" nowrap="nowrap" 
                                                            style=" font-size: medium; color: #ff6600; width: 35%;">Checkin Date:</td>
                                                        <td align="left">
                                                            <asp:TextBox ID="txt_chkin" runat="server" Width="56px" 
                                                                Font-Names="Times New Roman" Font-Size="9pt" 
                                                                ToolTip="Select your Checkin date">mm/dd/yyyy</asp:TextBox>
                                                            &nbsp;<img src="calendar/images/icon.gif" alt="" 
                                                                onclick="cal_show(0);CalOpenerSet('CI');" width="20" />
                                                        </td>
                                                    </tr>
                                                    <tr>
                                                        <td align=right nowrap="nowrap" 
                                                            style=" font-size: medium; color: #ff6600; width: 35%;" >Checkout Date:</td>
                                                        <td align="left">
                                                            <asp:TextBox ID="txt_chkout" runat="server" Width="56px" 
                                                                Font-Names="Times New Roman" Font-Size="9pt" 
                                                                ToolTip="Select your CheckOut date">mm/dd/yyyy</asp:TextBox>
                                                            &nbsp;<img src="calendar/images/icon.gif" alt="" 
                                                                onclick="cal_show(1);CalOpenerSet('CO');" width="20" />
                                                        </td>
                                                    </tr>           
                                                    <tr>
                                <td align="right" nowrap="nowrap">
                                    <span style="color: #990066"><strong>No of Person:</strong></span>
                                </td>
                                <td align="left" nowrap="nowrap">
                                    <asp:DropDownList ID="Drp_Person" 
                                        runat="server" ToolTip="No of person /Room" Width="40px">
                                        <asp:ListItem>1</asp:ListItem>
                                        <asp:ListItem>2</asp:ListItem>
                                        <asp:ListItem>3</asp:ListItem>
                                        <asp:ListItem>4</asp:ListItem>
                                        <asp:ListItem>5</asp:ListItem>
                                        <asp:ListItem>5+</asp:ListItem>
                                    </asp:DropDownList><span style="font-size: 8pt; color: #990066; font-family: Verdana">/Room</span></td>
                                <td align="right" colspan="2" style="height: 40px">
        <asp:DropDownList ID="ddl_room_catagory" CssClass="fieldname" Font-Bold="false" 
                Font-Names="Times New Roman" ForeColor="Navy" Width="79%" 
                Font-Size="9pt" runat="server" DataTextField="Category" 
                DataValueField="Category" ToolTip="Select room type">
                                    </asp:DropDownList></td>
                            </tr>
                        </TBODY></TABLE>
            <br />
            <asp:Panel ID="Panel3" runat="server" Width="168px">
                        <table border="0" cellpadding="0" cellspacing="0">
                            <tr>
                                <td>
                                    <asp:ImageButton ID="ImageButton3" runat="server" 
                                        ImageUrl="~/Button/Back3.gif" onclick="ImageButton3_Click" /></td>
                                <td>
                                    <asp:ImageButton ID="ImageButton2" runat="server" 
                                        ImageUrl="~/Button/Search3.gif" onclick="ImageButton2_Click" 
                                        OnClientClick="return chk_date('txt_chkin','txt_chkout','CheckOut date must not be less than CheckIn date !');" /></td>
                            </tr>
                        </table>
            </asp:Panel></div>
            </asp:Panel>
        <cc1:RoundedCornersExtender ID="RoundedCornersExtender3" runat="server" 
            BorderColor="Gray" TargetControlID="Panel3">
        </cc1:RoundedCornersExtender>
        <cc1:RoundedCornersExtender ID="RoundedCornersExtender2" runat="server" 
            BorderColor="#FF8000" Radius="20" TargetControlID="Panel2">
        </cc1:RoundedCornersExtender>
                                    &nbsp;
    </TD></TR>
                                    <tr id="tr_album" runat="server">
    <td align="left" colspan="2" style="padding-left: 5px; padding-bottom: 5px; padding-top: 5px" valign="top">
    <asp:DataList ID="DL_album" runat="server" BorderColor="Gray" BorderWidth="1px" 
            RepeatColumns="8" RepeatDirection="Horizontal">
        <ItemTemplate>
                                            <a href='<%# HttpUtility.HtmlAttributeEncode(Convert.ToString(Eval("ImageURL")))%>' rel="lightbox">
                                            <asp:Image ID="img1" style="width:98%" runat="server" Height="60px" 
                    onmousedown="this.className='effect3'" onmouseout="this.className='effect1'" 
                    onmouseover="this.className='effect'" BorderColor="LightGray" BorderWidth="2px" 
                    ToolTip='<%#Convert.ToString(Eval("caption"))%>' ImageUrl='<%#Convert.ToString(Eval("ImageURL2"))%>' /></a>
                                         </ItemTemplate>
            </asp:DataList></td>
                                    </tr>
                                    <TR>
                                        <TD align="left">
                                            <table width="100%">
                                            <tr>
                                                <td align="left">
                                    <asp:Label ID="lbl_address" runat="server" Font-Names="Verdana" 
                                        Font-Size="8.5pt" ForeColor="#000099" width="100%" CssClass="fieldname"></asp:Label></td>
                                            </tr>
                                            <tr>
                                                <td align="left">
                                                    <table id="Table2" border="0" cellpadding="0" cellspacing="0">
                                                        <tr>
                                                            <td>
                                                    <asp:Label ID="lbl_location" runat="server" Font-Names="Verdana" Font-Bold="false" 
                                                                    Font-Size="8.5pt" ForeColor="#000099" Width="100%"></asp:Label></td>
                                            </tr>
                                        </table>
                                        </SPAN></STRONG></TD></TR>
                                        <TR id="Tr_HotelOffers" runat="server">
    <td align="left">
                                        <asp:Label ID="lbl_offers" runat="server" Font-Names="Verdana" 
                                        Font-Size="10pt"></asp:Label><asp:TextBox ID="txt_offer" runat="server" 
                                        BackColor="Transparent" BorderColor="Transparent" BorderStyle="None" Width="1px"></asp:TextBox>
                                    </td>
                                        </TR>
                                        <TR>
                                        <TD align=left>
                                            <P align="justify" class="moon"><SPAN style="FONT-SIZE: 10pt; COLOR: #000099"><STRONG>HOTEL 
                                            DESCRIPTION.</STRONG></SPAN></P></TD></TR>
                                        <TR>
                                        <TD align="left">
                                            <asp:Label ID="lbl_description" runat="server" Font-Names="Verdana" 
                                                Font-Size="8.5pt" ForeColor="#000099"></asp:Label></TD></TR>
                                        <TR>
                                        <TD align=left>
                                            <br />
                                            <P align="justify" class="moon"><SPAN style="FONT-SIZE: 10pt; COLOR: #000099"><STRONG>HOTEL 
                                            FEATURE.</STRONG></SPAN> </P></TD></TR>
        <TR>
            <TD align=left>
                <table border="0" cellpadding="0" cellspacing="0" style="width:100%;">
                    <tr>
                        <TD style="FONT-WEIGHT: bold; FONT-SIZE: 11pt; FONT-FAMILY: Times New Roman"
                            align=left><span>
                            <asp:Label 
                                ID="Label4" runat="server" Text="CheckIn Time:" Width="72px"></asp:Label></span></td>
                                                                <TD style="FONT-WEIGHT: bold; FONT-SIZE: 11pt; FONT-FAMILY: Times New Roman;width: 12%;" align=left>
                                                                <asp:Label ID="lblhotelcheckintime" runat="server" CssClass="fieldname" 
                                    Font-Bold="true" Font-Size="8.5pt" ForeColor="#000099" Width="80px"></asp:Label></TD>
    <TD style="FONT-SIZE: 11pt; COLOR: #660000; FONT-FAMILY: Times New Roman; width: 80px;" align=right><SPAN style="COLOR: #660000; font-size: 9pt;">
        <asp:Label ID="Label6" runat="server" Text="CheckOut Time:" 
            Width="80px"></asp:Label></SPAN></TD>
        <TD style="FONT-WEIGHT: bold; FONT-SIZE: 11pt; COLOR: #660000; FONT-FAMILY: Times New Roman" align=left>
        <asp:Label ID="txtcheckouttime" runat="server" CssClass="fieldname" 
                Font-Bold="true" Font-Size="8.5pt" ForeColor="#000099" Width="80px"></asp:Label></TD>
                            
                        <TD align="left">
                            <SPAN style="COLOR: #999999; FONT-FAMILY: Arial; font-size: 9pt;"></SPAN></td>
                        
                    </tr>
                    <tr>
                                                <TD align="left" nowrap="nowrap"><SPAN 
                    style="COLOR: #999999; FONT-FAMILY: Arial; font-size: 9pt; font-style: normal"></SPAN></TD>
                         <TD align="left" nowrap="nowrap"><SPAN 
        style="COLOR: #999999; FONT-FAMILY: Arial; font-size: 9pt; font-style: normal"></SPAN></TD>
       <TD align="right" nowrap="nowrap"><SPAN style=
            "FONT-WEIGHT: bold; font-size: 9pt; color: #999999; font-style: normal; FONT-FAMILY: Arial"></SPAN></TD>
        <td id="Tr1" runat="server" align="left"><SPAN style=
            "FONT-WEIGHT: bold; font-size: 9pt; color: #999999; font-style: normal; FONT-FAMILY: Arial"></SPAN></td>
                                            </tr>
                                            <tr id="Tr2" runat="server">
    <td align="left">
                                                    <asp:DataList ID="DL_Features" runat="server" 
                            BorderStyle="Solid" BorderWidth="1px" Font-Names="Arial" 
                            Font-Size="10pt" ForeColor="#000099" RepeatColumns="5" 
                            RepeatDirection="Horizontal" Width="100%">
            <ItemTemplate>
                <TABLE border=0 cellSpacing=0 cellPadding=0>
                                                                <TR>
                                                                    <TD align="left" nowrap>
                                                                        <SPAN style="COLOR: #660000; FONT-FAMILY: Verdana; font-size: 9pt;">
                                                                        <asp:Label ID="Label1" runat="server" 
                                                                            Text='<%#HttpUtility.HtmlEncode(Convert.ToString(Eval("Hotel_Features")))%>'></asp:Label></td>
                                                                </tr>
                                                            </table>
                                                        </ItemTemplate>
        </asp:DataList></td>
                                            </tr>
                </table>
        </TD></TR>
                                            <TR>
    <TD align="left">
        <asp:Label ID="lbl_features" runat="server" Font-Names="Verdana" Font-Size="8.5pt" 
            ForeColor="#000099"></asp:Label></TD></TR>
                                            <TR ><TD align=left>
                                            <br />
                                            <p align="justify" class="moon"><SPAN style="FONT-SIZE: 10pt; COLOR: #000099"><a id="hlk_rules" runat="server" target="_blank">NO RULES & REGULATIONS MENTIONED.</a></SPAN></p></TD></TR>
                                            <TR id="tr_g" runat="server">
    <TD align="left"><p align="justify" class="moon"><SPAN style="FONT-SIZE: 10pt; COLOR: #000099" >HOTEL LOCATION.</SPAN></p></TD>
                                            </TR>
                                            <TR id="tr_gm" runat="server">
    <TD align="left">
                                                <uc8:GoogleMapForASPNet ID="GoogleMapForASPNet1" runat="server" />
                                            </TD></TR>
                                            <TR>
                                            <TD align="left">
                        <TABLE class="font" id="Table8" style="width:100%;" 
                            align="center" border="0" cellSpacing="1" cellPadding="1">
                            <TBODY>
                            <TR>
                                <TD style="WIDTH: 300px" align=left>
                                    <asp:LinkButton ID="lnk_pre1" runat="server" BackColor="#E0E0E0" Font-Bold="True"
                                        Font-Size="8.5pt" Width="123px" onclick="Previous" CssClass="font"> << Previous Hotel</asp:LinkButton></TD><TD style="FONT-WEIGHT: bold; FONT-SIZE: 11pt; COLOR: #660000; FONT-FAMILY: Times New Roman" align=right><asp:LinkButton ID="lnk_next1" runat="server" BackColor="#E0E0E0" Font-Bold="True"
                                        Font-Size="8.5pt" Width="94px" onclick="Next" CssClass="font">Next Hotel>></asp:LinkButton>
                                            </TD></TR></TBODY>
                                            </TABLE></TD></TR></TBODY>
                                            </TABLE>
                            </div>
                        </asp:Panel>
                        </div>
                        <cc1:RoundedCornersExtender ID="RoundedCornersExtender1" runat="server" 
                            BorderColor="Gray" Radius="10" TargetControlID="Panel1">
                        </cc1:RoundedCornersExtender>
                        
                    </td>
                </tr>
            </table>
    </div>
            </div>
     
    </div>
        <br />
      <uc7:HotelFooter ID="HotelFooter1" runat="server" />
        
 </form>
</body>
</html>
