<%@ Page Language="C#" MasterPageFile="~/iPhone.Master" CodeFile="DataBaseCreate.aspx.cs" Inherits="DataBaseCreate" Title="Tabelas" %>
<asp:Content ContentPlaceHolderID="Conteudo" runat="server">Tabelas criadas.</asp:Content>
