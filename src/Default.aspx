<%@ Page Language="C#" Src="Default.aspx.cs" Inherits="showpolygon._Default" %>
<%@ Register Namespace="ThinkGeo.MapSuite.WebEdition" TagPrefix="cc1" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="Map1_Script" runat="server" />
        <cc1:Map ID="mapMain" runat="server" />
    </form>
</body>
</html>
