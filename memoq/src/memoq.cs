/*
 * Exports a memoQ handler for .mqxlz and .mqxliff files, whose segments read their match
 * percentage from the first commitinfo under commitinfos in the MQXliff namespace.
 */
using System.ComponentModel.Composition;
using System.Xml;

namespace xliff {
	[Export(typeof(IXLIFF))]
	public class memoq: XLIFF {
		public memoq():base() {
			Signature = "MQXliff";
			Filetype = "MemoQ";
			SegmentType = typeof(memoqSegment);
			Extensions = new System.Collections.Generic.List<string>();
			Extensions.Add("mqxlz");
			Extensions.Add("mqxliff");
		}
	}

	public class memoqSegment:Segment {

		public memoqSegment(XmlElement seg):base(seg) {}

		public override int Matchpercent {
			get {
                // Indexing an empty node list yields null, so segments without commitinfos report
                // 0.
                var infos = (XmlElement)node.GetElementsByTagName("commitinfos","MQXliff")[0];
                if(infos == null || infos.IsEmpty) return 0;
				var info = infos["commitinfo","MQXliff"];
				if(info == null || !info.HasAttribute("matchrate")) return 0;
				// A non-numeric matchrate makes Convert.ToInt32 throw.
				return System.Convert.ToInt32(info.Attributes["matchrate"].Value);
			}
		}
	}
}
