/*
 * Base transport with virtual connect, send, query and receive methods that each return false
 * unless a subclass overrides them.
 */
namespace ST5600PCapp
{
	public class Communication
	{
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		public string RcvMsg = "";
		public byte[] BinDataPoint;

		public virtual bool Connect(string val1, string Val2) { return false; }
		public virtual bool Disconnect() { return false; }
		public virtual bool SendMsg(string SndMsg) { return false; }
		public virtual bool ReceiveMsg(long timeout_ms, bool NoTIMEOUT) { return false; }
		public virtual bool SendQueryMsg(string SndMsg, long timeout_ms, bool NoTIMEOUT = false) { return false; }
		public virtual bool ReceiveBinMsg(long timeout_ms) { return false; }
	}
}
