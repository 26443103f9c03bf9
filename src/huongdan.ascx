<%@ Control Language="C#" Inherits="BingMapProjectDemo.huongdan" %>
<h2>Hướng dẫn</h2>
