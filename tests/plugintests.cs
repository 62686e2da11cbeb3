/*
 * Loads files whose namespaces mark plugin formats, and checks that each is named and that its
 * match values are read from that format's own markup.
 */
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
			// A matchrate above 100 (101 here) is expected unchanged, and a unit with no
			// commitinfo as 0.
			Assert.Equal(new[]{101,0},mq.Segments.Select(x=>x.Matchpercent));
		}

		[Fact]
		public void XtmReadsFullMatchQualifiersAsHundred()
		{
			var xtm=files.load(files.write("xtm.xlf",files.xliff("xmlns:xtm='urn:xliff-xtm-extensions'",
				"<trans-unit id='1'><source>a</source><target state-qualifier='leveraged-tm'>b</target></trans-unit>"+
				"<trans-unit id='2'><source>a</source><target state-qualifier='exact-match'>b</target></trans-unit>"+
				"<trans-unit id='3'><source>a</source><target state-qualifier='fuzzy-match'>b</target></trans-unit>"+
				"<trans-unit id='4'><source>a</source><target>b</target></trans-unit>")))[0];
			Assert.Equal("XTM Cloud",xtm.Filetype);
			// leveraged-tm and exact-match are expected as 100, while fuzzy-match and a target
			// with no qualifier give 0.
			Assert.Equal(new[]{100,100,0,0},xtm.Segments.Select(x=>x.Matchpercent));
		}
	}
}
