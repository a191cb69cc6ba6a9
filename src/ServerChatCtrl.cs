/// <summary>
/// One message of the chat server: the sender's name and role (its photo) and the text; a message
/// with no sender is a system line.
/// </summary>
public class ServerChatCtrl
{
	public string name;
	public string content;
	public int roleType;
}
