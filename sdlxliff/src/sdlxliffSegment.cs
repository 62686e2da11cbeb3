/*
 * Reads match percent and lock state from the first seg inside seg-defs, returning 0 or false when
 * either is absent.
 */
using System;
using System.Xml;

namespace xliff
{
	public class sdlxliffSegment: Segment
	{
		public sdlxliffSegment(XmlElement seg): base(seg) {}
		
		private XmlElement SegDefs {
			get {
				string trados_ns = "http://sdl.com/FileTypes/SdlXliff/1.0";
				XmlNodeList defs = node.GetElementsByTagName("seg-defs", trados_ns);
				if (defs.Count < 1) {
					return null;
				}
				XmlElement def_node = (XmlElement)defs[0];
				// When seg-defs holds no seg, the indexer yields null, so callers fall back to
				// defaults.
				return (XmlElement)def_node.GetElementsByTagName("seg", trados_ns)[0];
			}
		}
		public override int Matchpercent {
			get {
				if (SegDefs == null) { return 0;	}
				if (!SegDefs.HasAttribute("percent")) { return 0; }
				// A non-numeric percent makes Convert.ToInt32 throw.
				return Convert.ToInt32(SegDefs.Attributes["percent"].Value);
			}
		}
		public override bool isLocked {
			get {
				if (SegDefs == null) { return false;	}
				if (!SegDefs.HasAttribute("locked")) { return false; }
				// Only the exact string "true" locks; "True" counts as unlocked.
				if (SegDefs.Attributes["locked"].Value != "true") { return false; }
				return true;
			}
		}
	}
}
