/*
 * Event arguments that carry one piece of received text in a public field.
 */
using System;

namespace renvavan.fpgest.services.dbtools
{
	public class DataReceivedEventArgs : EventArgs
	{
		public string Text;

		public DataReceivedEventArgs(string text)
		{
			this.Text = text;
		}
	}
}
