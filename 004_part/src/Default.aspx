<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Untitled Page</title></head>
<body>
    <form id="form1" runat="server">
    <div>
    <h1>This is home....</h1>
    </div>
        <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/Page2.aspx" Style="z-index: 100;
            left: 64px; position: absolute; top: 126px">Go to Page 2</asp:HyperLink>
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Page1.aspx" Style="z-index: 102;
            left: 64px; position: absolute; top: 96px">Go to Page 1</asp:HyperLink>
        </form>
</body>
</html>
