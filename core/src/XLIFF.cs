/*
 * Generic XLIFF handler exported through MEF: isMatch looks for Signature in RawContent, and
 * Segments parses RawContent and builds one SegmentType instance per trans-unit. Subclasses can
 * change Signature, Filetype, SegmentType and Extensions in their constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.ComponentModel.Composition;
using System.Reflection;
using System.Xml.Linq;
using Ionic.Zip;

namespace xliff
{
	[Export(typeof(IXLIFF))]
	public class XLIFF:IXLIFF
	{
		public XLIFF()
		{
			Signature="<TLP_dummysig>";
			Filetype="Generic XLIFF";
			SegmentType=typeof(Segment);
			Extensions=new List<string>{"xlz","xlf"};
		}
		
		protected string Assembly
		{
			get{return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;}
		}

		public string Filetype{get;set;}
		public Type SegmentType {get;set;}
		protected string Signature{get;set;}
        protected string SegmentClassName{get;set;}
        public List<string> Extensions{get;set;}

		public List<ISegment> Segments
		{
			get
			{
				// Parsed anew on every access, so each call returns fresh segment objects.
				XmlDocument doc=new XmlDocument();
				doc.LoadXml(this.RawContent);
				XmlNodeList nodes=doc.GetElementsByTagName("trans-unit");
				List<ISegment> _outlist=new List<ISegment>();
				foreach(XmlNode node in nodes)
				{
					// SegmentType needs a constructor that accepts the trans-unit element.
					ISegment _thisSegment=(ISegment)Activator.CreateInstance(this.SegmentType,node);
					_outlist.Add(_thisSegment);
				}
				return _outlist;
			}
		}
		


		public bool isMatch
		{
			get
			{
				return this.RawContent.Contains(this.Signature);
			}
		}
		public string Filename{get;set;}
		
		public string RawContent{get;set;}
	}
}
