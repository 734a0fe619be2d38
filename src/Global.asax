<%@ Application Codebehind="Global.asax.cs" Inherits="Alberex.Ralnono.ServicesHost.RALVIBEX.Global" Language="C#" %>
