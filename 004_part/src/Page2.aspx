<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Page2.aspx.cs" Inherits="Page2" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Untitled Page</title></head>
<body>
    <form id="form1" runat="server">
    <div>
        <h1>This is page 2</h1>
    </div>
            <asp:HyperLink ID="HyperLink1" runat="server" Style="z-index: 100; left: 72px; position: absolute;
                top: 108px" NavigateUrl="~/Default.aspx">Go Home</asp:HyperLink>
        <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/Page1.aspx" Style="z-index: 102;
            left: 73px; position: absolute; top: 134px">Go to page 1</asp:HyperLink>
   
    </form>
</body>
</html>
