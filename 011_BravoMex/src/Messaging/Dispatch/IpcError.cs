namespace Messaging.Dispatch
{
    /// <summary>
    /// Where in the message bus a failure happened
    /// </summary>
    internal enum IpcError
    {
        OnBroadcast_Error1,
        OnRemoveListener_Error1,
        OnRemoveListener_Error2
    }
}
