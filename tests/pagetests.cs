/*
 * Renders a loaded file into an HTML page and checks the rows, escaping, title, count and script
 * on it, then checks that building a page reports progress through a BackgroundWorker.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Xunit;
using xliff;

namespace tests
{
	public class pagetests
	{
		[Fact]
		public void PageHoldsEncodedSegmentsMarkedRowsAndItsResources()
		{
			var xlf=files.load(files.write("page.sdlxliff",files.xliff("xmlns:sdl='http://sdl.com/FileTypes/SdlXliff/1.0'",
				"<trans-unit id='1'><source>a &lt;b&gt; &amp; c</source><target>x \"y\"</target><sdl:seg-defs><sdl:seg id='1' percent='100' locked='true'/></sdl:seg-defs></trans-unit>"+
				"<trans-unit id='2'><source>plain %filename%</source><target>eben %maxindex%</target></trans-unit>")))[0];
			string page=new html_maker(xlf).html;
			// The 100 percent locked segment is expected with the classes "locked exact", and with
			// <, >, & and " escaped in its cells.
			Assert.Contains("<tr class='segment locked exact '><td>1</td><td>a &lt;b&gt; &amp; c</td><td>x &quot;y&quot;</td></tr>",page);
			string plain="<tr class='segment '><td>2</td><td>plain %filename%</td><td>eben %maxindex%</td></tr>";
			Assert.Contains(plain,page);
			Assert.Contains("<title>page.sdlxliff - SDL Trados Studio</title>",page);
			Assert.Contains("<p>2 segments</p>",page);
			Assert.Contains("jQuery v4",page);
			Assert.Contains("$(\"tr.locked\").hide()",page);
			// The plain row is cut out first, because its segment text holds %filename% and
			// %maxindex% on purpose, so any %name% left elsewhere would be an unfilled template
			// placeholder.
			Assert.DoesNotMatch("%[a-z.-]+%",page.Replace(plain,""));
		}

		[Fact]
		public void ProgressIsReportedEveryHundredthSegment()
		{
			var units=new StringBuilder();
			for (int i=1;i<=250;i++) units.Append("<trans-unit id='"+i+"'><source>s</source></trans-unit>");
			var xlf=files.load(files.write("long.xlf",files.xliff("",units.ToString())))[0];
			var reports=new List<int>();
			var worker=new BackgroundWorker();
			worker.WorkerReportsProgress=true;
			worker.ProgressChanged+=delegate(object sender,ProgressChangedEventArgs e){reports.Add(e.ProgressPercentage);};
			var maker=new html_maker(xlf);
			maker.Worker=worker;
			Assert.NotEmpty(maker.html);
			// With 250 segments, a report after the 100th and the 200th gives 100/250 = 40 and
			// 200/250 = 80, and none comes at the 250th.
			Assert.Equal(new[]{40,80},reports);
		}
	}
}
