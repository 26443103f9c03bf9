<%@ Control Language="C#" Inherits="BingMapProjectDemo.didong" %>
<h2>Di động</h2>
