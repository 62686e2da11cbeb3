using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace xliff
{
	/// <summary>
	/// The start: xlfviewer FILE writes one page per loaded file of FILE beside it.
	/// </summary>
	public class xlfviewer
	{
		public static int Main(string[] args)
		{
			string file=args.Length>0?Path.GetFullPath(args[0]):null;
			// xliffloader reads plugins/ relative to the current directory, which lies beside
			// the program.
			Directory.SetCurrentDirectory(AppContext.BaseDirectory);
			xliffloader loader=new xliffloader();
			if (file==null)
			{
				Console.WriteLine("usage: xlfviewer FILE");
				Console.WriteLine("reads: "+String.Join(", ",loader.Extensions));
				return 1;
			}
			loader.filename=file;
			List<IXLIFF> list=loader.xliff;
			if (list==null)
			{
				Console.Error.WriteLine(args[0]+": not an XLIFF file");
				return 1;
			}
			foreach(IXLIFF xlf in list)
			{
				string name=xlf.Filename;
				foreach(char c in Path.GetInvalidFileNameChars())
				{
					name=name.Replace(c,'_');
				}
				string path=Path.Combine(Path.GetDirectoryName(file),name+".html");
				File.WriteAllText(path,page(xlf));
				Console.WriteLine(path);
			}
			return 0;
		}

		/// <summary>
		/// Builds the page inside a BackgroundWorker and prints its progress reports.
		/// </summary>
		private static string page(IXLIFF xlf)
		{
			BackgroundWorker worker=new BackgroundWorker();
			worker.WorkerReportsProgress=true;
			RunWorkerCompletedEventArgs completed=null;
			ManualResetEvent done=new ManualResetEvent(false);
			worker.DoWork+=delegate(object sender,DoWorkEventArgs e)
			{
				html_maker maker=new html_maker(xlf);
				maker.Worker=worker;
				e.Result=maker.html;
			};
			worker.ProgressChanged+=delegate(object sender,ProgressChangedEventArgs e)
			{
				Console.Error.WriteLine(e.ProgressPercentage+"%");
			};
			worker.RunWorkerCompleted+=delegate(object sender,RunWorkerCompletedEventArgs e)
			{
				completed=e;
				done.Set();
			};
			worker.RunWorkerAsync();
			done.WaitOne();
			// Result rethrows here an error that the page building raised.
			return (string)completed.Result;
		}
	}
}
