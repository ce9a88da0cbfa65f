namespace BravoMex.Infrastructure.Ipc {
	/// <summary>
	/// Commands of the handshake and shutdown between IpcServer and IpcClient
	/// </summary>
	internal static class CommandConstants {
		/// <summary>
		/// Sent by the server with its process id; the client answers with SYNCSUCCEEDED_COMMAND
		/// </summary>
		internal const string SYNCREQUEST_COMMAND = "Ipc:SyncRequest";
		/// <summary>
		/// Sent by the client with its own process id once the sync request was valid
		/// </summary>
		internal const string SYNCSUCCEEDED_COMMAND = "Ipc:SyncSucceeded";
		/// <summary>
		/// Both sides send a bare process id, so ids compare as plain numbers
		/// </summary>
		internal const string SYNCREQUESTCLIENTID_COMMANDTEMPLATE = "{0}";
		/// <summary>
		/// Sent by the server to ask the client to end itself
		/// </summary>
		internal const string SERVERREQUESTSSHUTDOWN_COMMAND = "Ipc:Terminate";
	}
}
