/*
 * Runs the program's Main and expects it to return 0 and write a page for an XLIFF file, and to
 * return 1 for a non-XLIFF file or no arguments.
 */
using System.IO;
using Xunit;

namespace tests
{
	public class starttests
	{
		[Fact]
		public void StartWritesAPageBesideTheFileAndRefusesOtherFiles()
		{
			string file=files.write("start file.sdlxliff",files.xliff("",
				"<trans-unit id='1'><source>one</source></trans-unit><trans-unit id='2'><source>two</source></trans-unit>"));
			string page=file+".html";
			// The old page is deleted first, so the check reads the page this run writes.
			File.Delete(page);
			Assert.Equal(0,xliff.xlfviewer.Main(new[]{file}));
			Assert.Contains("<td>2</td><td>two</td>",File.ReadAllText(page));
			Assert.Equal(1,xliff.xlfviewer.Main(new[]{files.write("start.txt","text")}));
			Assert.Equal(1,xliff.xlfviewer.Main(new string[0]));
		}
	}
}
