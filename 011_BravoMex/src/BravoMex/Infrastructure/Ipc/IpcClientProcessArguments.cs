using System;
using System.Text;
using Newtonsoft.Json;

namespace BravoMex.Infrastructure.Ipc {
	/// <summary>
	/// This is used as Data Transfer Object (DTO) only. DON'T USE LOGIC PLEASE!
	/// </summary>
	public class IpcClientProcessArguments {
		/// <summary>
		/// The client input pipe to opposite the server output pipe.
		/// </summary>
		public string ServerInPipeHandleString { get; }

		/// <summary>
		/// The client output pipe to opposite the server input pipe.
		/// </summary>
		public string ServerOutPipeHandleString { get; }

		/// <summary>
		/// The process id of the server process that holds the IPC server instance
		/// </summary>
		public int ServerProcessId { get; }

		/// <summary>
		/// A window handle of the IPC servers window, if parented
		/// </summary>
		public IntPtr OwnerWindowHandle { get; }

		/// <summary>
		/// An additonal application specific argument to be passed 
		/// </summary>
		public string AdditionalArg { get; }

		/// <summary>
		/// Json.NET uses this constructor for deserialization. Each parameter binds to the property
		/// of the same name, ignoring case, because the properties have no setters.
		/// </summary>
		[JsonConstructor]
		internal IpcClientProcessArguments(string serverInPipeHandleString, string serverOutPipeHandleString, int serverProcessId, IntPtr ownerWindowHandle, string additionalArg) {
			ServerInPipeHandleString = serverInPipeHandleString;
			ServerOutPipeHandleString = serverOutPipeHandleString;
			ServerProcessId = serverProcessId;
			OwnerWindowHandle = ownerWindowHandle;
			AdditionalArg = additionalArg;
		}

		internal string Serialize() {
			string serializedObject = JsonConvert.SerializeObject(this);
			// The JSON is Base64-encoded so it travels as one command-line argument with no quotes
			// or spaces to escape.
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(serializedObject));
		}

		public static IpcClientProcessArguments Deserialize(string commandLineArg) {
			// Returns null for a null or empty argument, for invalid Base64 or JSON, and for JSON
			// that decodes to nothing. Callers must check for null.
			if (string.IsNullOrEmpty(commandLineArg))
				return null;
			try {
				IpcClientProcessArguments argObj = JsonConvert.DeserializeObject<IpcClientProcessArguments>(Encoding.UTF8.GetString(Convert.FromBase64String(commandLineArg)));
				if (argObj == null)
					return default;
				return argObj;
			}
			catch (Exception) {
				//Nothing Todo - probably not serialized or different version
				return null;
			}
		}
	}
}
