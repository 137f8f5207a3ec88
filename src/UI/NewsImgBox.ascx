<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NewsImgBox.ascx.cs" Inherits="PelroDor.UI.NewsImgBox" %>
<div id="newsimgbox" style="width:<%= boxwidth %>px;height:<%= boxheight2 %>px;overflow:hidden">
	<a id="newsimglink" href="#"><img id="newsimg" width="<%= boxwidth %>" height="<%= boxheight %>" border="0" src="/images/noimage.gif" alt="" /><br /><span id="newsimgtitle"></span></a>
</div>
<script type="text/javascript">
(function () {
	var titles = "<%= titlelist.Replace("\"", "\\\"") %>".split("|"), images = "<%= imagelist %>".split("|"), links = "<%= linklist %>".split("|"), n = 0;
	function show() {
		if (images[0] == "") return;
		document.getElementById("newsimg").src = images[n];
		document.getElementById("newsimglink").href = links[n];
		document.getElementById("newsimgtitle").innerHTML = titles[n];
		n = (n + 1) % images.length;
	}
	show();
	setInterval(show, 4000);
})();
</script>
