<%@ WebService Language="C#" CodeBehind="src/SilverspoonWeb.asmx.cs" Class="SilverSpoon.SilverspoonWeb" %>
