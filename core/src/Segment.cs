/*
 * Wraps one trans-unit XML element and reads its fields on demand from the element's children and
 * attributes.
 */
using System.Xml;

namespace xliff
{
	public class Segment: ISegment
	{
		protected XmlElement node;

		/// <summary>
		/// A missing child gives an empty string; a child holding mrk elements yields only the
		/// first mrk's text.
		/// </summary>
		protected virtual string getText(string Tagname)
		{
			XmlElement tag=node[Tagname];
			if (tag==null) return "";
			if (tag["mrk"]!=null) return tag["mrk"].InnerText;
			return tag.InnerText;
		}

		
		public Segment(XmlElement seg)
		{
			this.node=seg;
		}
		public virtual string Source
		{
			get
			{
				return getText("source");
			}
		}
		public virtual string Target
		{
			get
			{
				return getText("target");
			}
		}
		public virtual bool isLocked
		{
			get
			{
				if (this.node.Attributes["translate"]==null) return false;
				return this.node.Attributes["translate"].Value=="no";
			}
		}
		public virtual string id
		{
			get
			{
				// Throws when the element has no id attribute.
				return  node.Attributes["id"].Value;
			}
		}
		public virtual int Matchpercent
		{
			get{return 0;}
		}
	}
}
