<%@ Application Inherits="BingMapProjectDemo.Global" Language="C#" %>
