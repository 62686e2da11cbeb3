using System.Linq;
using Xunit;

namespace tests
{
	public class plugintests
	{
		[Fact]
		public void MemoqReadsMatchrateOfPrefixedCommitinfo()
		{
			var mq=files.load(files.write("mq.mqxliff",files.xliff("xmlns:mq='MQXliff'",
				"<trans-unit id='1'><source>a</source><mq:commitinfos><mq:commitinfo matchrate='101'/></mq:commitinfos></trans-unit>"+
				"<trans-unit id='2'><source>b</source></trans-unit>")))[0];
			Assert.Equal("MemoQ",mq.Filetype);
			Assert.Equal(new[]{101,0},mq.Segments.Select(x=>x.Matchpercent));
		}
	}
}
