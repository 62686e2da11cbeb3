$(function()
{
	// Either checkbox shows every row again, then hides the rows that each ticked box asks to hide.
	$("#hide-locked, #hide-exact").on("change",function()
	{
		$("tr.segment").show();
		if ($("#hide-locked").prop("checked")) $("tr.locked").hide();
		if ($("#hide-exact").prop("checked")) $("tr.exact").hide();
	});
});
