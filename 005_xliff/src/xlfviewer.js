$(function()
{
	// Either checkbox shows every row again, then hides what both ask to hide.
	$("#hide-locked, #hide-exact").on("change",function()
	{
		$("tr.segment").show();
		if ($("#hide-locked").prop("checked")) $("tr.locked").hide();
		if ($("#hide-exact").prop("checked")) $("tr.exact").hide();
	});
});
