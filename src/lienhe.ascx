<%@ Control Language="C#" Inherits="BingMapProjectDemo.lienhe" %>
<h2>Liên hệ</h2>
