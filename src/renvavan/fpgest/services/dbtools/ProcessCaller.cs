using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace renvavan.fpgest.services.dbtools
{
	/// <summary>
	/// Runs FileName with Arguments in WorkingDirectory, with no window, and reports its output line
	/// by line. While the form is shown, events are posted to its UI thread, so a form that waits in
	/// WaitUntilDone does not hold up the reader; otherwise they are raised on the reader's thread.
	/// </summary>
	public class ProcessCaller
	{
		private Form form;
		private Process process = null;
		private bool cancelled = false;
		private ManualResetEvent done = new ManualResetEvent(true);

		public string FileName = "";
		public string Arguments = "";
		public string WorkingDirectory = "";
		/// <summary>
		/// Lines of stderr, but those that contain "warning" in any case.
		/// </summary>
		public List<string> errors = new List<string>();

		public event DataReceivedHandler StdOutReceived;
		public event DataReceivedHandler StdErrReceived;
		public event EventHandler Completed;
		public event EventHandler Cancelled;

		public ProcessCaller(Form form)
		{
			this.form = form;
		}

		public void Start()
		{
			if (!done.WaitOne(0))
				throw new AlreadyRunningException();
			done.Reset();
			cancelled = false;
			errors.Clear();

			ProcessStartInfo info = new ProcessStartInfo(FileName, Arguments);
			info.WorkingDirectory = WorkingDirectory;
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			try
			{
				process = Process.Start(info);
			}
			catch (Exception)
			{
				done.Set();
				throw;
			}

			Thread stdOutReader = new Thread(delegate() { read(process.StandardOutput, false); });
			stdOutReader.Start();
			new Thread(delegate()
			{
				read(process.StandardError, true);
				stdOutReader.Join();
				process.WaitForExit();
				try
				{
					raise(cancelled ? Cancelled : Completed, new object[] { this, EventArgs.Empty });
				}
				finally
				{
					done.Set();
				}
			}).Start();
		}

		/// <summary>
		/// Returns once the process has ended and Completed or Cancelled has been raised.
		/// </summary>
		public void WaitUntilDone()
		{
			done.WaitOne();
		}

		/// <summary>
		/// Ends the process if it still runs; Cancelled is then raised instead of Completed.
		/// </summary>
		public void Cancel()
		{
			cancelled = true;
			try
			{
				if (process != null && !process.HasExited)
					process.Kill();
			}
			catch (InvalidOperationException) { }
		}

		private void read(StreamReader reader, bool isStdErr)
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if (isStdErr && line.ToUpper().IndexOf("WARNING") < 0)
					errors.Add(line);
				raise(isStdErr ? StdErrReceived : StdOutReceived, new object[] { this, new DataReceivedEventArgs(line) });
			}
		}

		private void raise(Delegate handler, object[] args)
		{
			if (handler == null)
				return;
			if (form != null && form.Visible && form.InvokeRequired)
				form.BeginInvoke(handler, args);
			else
				handler.DynamicInvoke(args);
		}
	}
}
