/*
 * Builds a self-contained HTML page for one IXLIFF. The template, jQuery, script and stylesheet
 * are read from assembly resources, each segment becomes a table row, and the template's
 * placeholders are then replaced. An optional BackgroundWorker set through Worker receives
 * progress while the rows are built.
 */
using System;
using System.Reflection;
using System.IO;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Net;
using xliff;

namespace xliff
{
	public class html_maker
	{
		public html_maker(IXLIFF xlf)
		{
			this.xlf = xlf;
		}

		private IXLIFF xlf;
		private BackgroundWorker bg;
		public BackgroundWorker Worker {
			set
			{
				bg=value;
			}
		}


		public string html
		{
			get
			{
				string html=getEmbedded("template.html");

				string javascript=getEmbedded("jquery.js");
				string appjs=getEmbedded("xlfviewer.js");
				string appcss=getEmbedded("xlfviewer.css");
			
				string segments="";

				int thissegment=1;
				int totalsegments=xlf.Segments.Count;
				foreach(var s in xlf.Segments)
				{
				// Progress is reported on every 100th row, so row 200 of 400 reports 50 percent.
				// thissegment is both the 1-based row number shown and the progress counter.
				if (bg!=null && thissegment %100==0) 
				{
					Double _percent=(Double)thissegment/totalsegments*100;
					bg.ReportProgress(Convert.ToInt32(_percent));
				}
				string _rowclass="segment ";
					_rowclass+=s.isLocked?"locked ":"";
					// Match percentages of 100 and above mark the row exact.
					_rowclass+=s.Matchpercent>99?"exact ":"";
					string _template="<tr class='{0}'><td>{1}</td><td>{2}</td><td>{3}</td></tr>" ;
				
				string[] _strings={_rowclass,thissegment.ToString(),WebUtility.HtmlEncode(s.Source),WebUtility.HtmlEncode(s.Target)};
					

				_template=String.Format(_template,_strings);
					segments+=_template;
				thissegment++;
				}

				html=html.Replace("%jquery%",javascript);
				html=html.Replace("%xlfviewer.js%",appjs);
				html=html.Replace("%xlfviewer.css%",appcss);
			
				html=html.Replace("%compare-negatives%","");

				html=html.Replace("%filename%",WebUtility.HtmlEncode(xlf.Filename));
				html=html.Replace("%filetype%",xlf.Filetype);
				html=html.Replace("%maxindex%",xlf.Segments.Count.ToString());
				// Segments go in last, so that text such as "%filename%" in them stays as it is.
				html=html.Replace("%output%",segments);
				return html;
			}
		}

		private string getEmbedded(string filename)
		{
			Assembly _assembly = Assembly.GetExecutingAssembly();
			// Resources are looked up under the "core." prefix, so template.html is read from
			// core.template.html.
			Stream stream=_assembly.GetManifestResourceStream("core."+filename);
			using (StreamReader reader = new StreamReader(stream))
			{
				return reader.ReadToEnd(); 
			}
		}



	}
}
