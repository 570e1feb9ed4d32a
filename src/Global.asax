<%@ Application Codebehind="Global.asax.cs" Inherits="PcInventory_v1_1.MvcApplication" Language="C#" %>
