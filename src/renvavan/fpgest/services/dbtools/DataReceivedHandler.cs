/*
 * Delegate signature for events that pass received text through DataReceivedEventArgs.
 */
namespace renvavan.fpgest.services.dbtools
{
	public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);
}
