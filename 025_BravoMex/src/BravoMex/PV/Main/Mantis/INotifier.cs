/*
 * Declares one operation that sends an issue and its numeric id to a chat client's newest room.
 */
namespace BravoMex.PV.Main.Mantis
{
	public interface INotifier
	{
		void SendMantisBugToChatClientInNewestRoom(int id, Issue issue);
	}
}
