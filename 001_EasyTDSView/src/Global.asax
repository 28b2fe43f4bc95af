<%@ Application Inherits="EasyTDS.Global" Language="C#" %>
