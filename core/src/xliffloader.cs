/*
 * Turns a file on disk into IXLIFF objects: a plain file yields at most one, and a ZIP archive
 * yields one per XLIFF entry. Handlers come from MEF plugins in the plugins directory. Each
 * candidate's isMatch decides which handler type reads the content, with generic XLIFF as the
 * fallback. filename must be set before xliff is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using System.IO;
using Ionic.Zip;

namespace xliff
{
	public class xliffloader
	{

		[ImportMany(typeof(IXLIFF))]
		private IEnumerable<IXLIFF> xlflist{get;set;}
		
		
		public string filename{get;set;}

		public List<string> Extensions
		{
		    get
		    {
		        // Built-in extensions come first; plugin lists are appended and duplicates
		        // dropped.
		        List<string> _extensions=new List<string>{"xlf","xlz","xliff","xml"};
		        foreach (var xlf in xlflist)
		        {
		            _extensions=_extensions.Concat(xlf.Extensions).ToList();
		        }
		        return _extensions.Distinct().ToList();
		    }
		}

		private IXLIFF defaultxlf
		{
			get
			{
				return new XLIFF();
			}
		}

		public xliffloader()
		{
			// Composition fills xlflist with every IXLIFF export found in assemblies in that
			// directory.
			var catalog = new DirectoryCatalog("plugins");
        	var container = new CompositionContainer(catalog);
        	container.ComposeParts(this);
			

		}
		private bool isXliff(string rawContent)
		{
		    // Both markers are required, so XLIFF without an XML declaration is rejected.
		    return (rawContent.Contains("<?xml")&&rawContent.Contains("<xliff"));
		}

		private Boolean isZip
		{
			get
			{
				bool _ziped=true;
				// The ZIP local file header signature. A file shorter than four bytes reads -1 and
				// counts as not zipped.
				byte[] signature={0x50,0x4b,0x03,0x04};
		    
		    	FileStream fs=new FileStream(this.filename,FileMode.Open,FileAccess.Read);
		    	 
			    foreach (int b in signature)
			    {
			         if (fs.ReadByte()!=b) _ziped=false;
			    }
			    fs.Close();
			    return _ziped;
			}
		}

		private string fileRawContent
		{
		    get
		    {
		        return File.ReadAllText(filename);
		    }
		}

		/// <summary>
		/// Plugins are tried in import order and the first matching one wins.
		/// </summary>
		private IXLIFF getSingleXliff(string rawContent)
		{
			if (xlflist!=null)
			{
				foreach(var xlf in xlflist)
				{
					// Content is set on the shared imported instance only to test isMatch.
					xlf.RawContent=rawContent;
					if (xlf.isMatch)
					{
						// Each loaded file is its own instance of the matching plugin's type.
						IXLIFF _match=(IXLIFF)Activator.CreateInstance(xlf.GetType());
						_match.RawContent=rawContent;
						return _match;
					}
				}
			}
			var defaultXLF=new XLIFF();
			defaultXLF.RawContent=rawContent;
		    return defaultXLF;
		}
		
		public List<IXLIFF> xliff
		{
			get
			{

				IXLIFF _singlexlf;
				List<IXLIFF> _outlist=new List<IXLIFF>();
				if (!isZip)
				{
					string rawContent = fileRawContent;
					// A plain file that is not XLIFF gives null, not an empty list.
					if (!isXliff(rawContent)) return null;
					_singlexlf=getSingleXliff(rawContent);
					_singlexlf.Filename=Path.GetFileName(filename);
					_outlist.Add(_singlexlf);
				}
				else
				{
					// Every entry is read as text and non-XLIFF entries are skipped, so an archive
					// without any XLIFF gives an empty list.
					var zip = new ZipFile(this.filename);
					foreach(var entry in zip.Entries)
					{
					    var _stream=entry.OpenReader();
					    var _sr=new StreamReader(_stream);
					    string rawContent=_sr.ReadToEnd();
					    _sr.Close();
					    if (isXliff(rawContent))
					    {
							_singlexlf=getSingleXliff(rawContent);
							_singlexlf.Filename=Path.GetFileName(filename)+" - "+entry.FileName;
							_outlist.Add(_singlexlf);
					    }
					}
					zip.Dispose();
				}
				return _outlist;
			}
		}
	}
}
