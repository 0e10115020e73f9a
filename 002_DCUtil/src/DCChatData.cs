/// <summary>
/// Only its MessageData is named, in the signature of an interface that nothing implements or calls here.
/// </summary>
public class DCChatData
{
	public class MessageData
	{
	}
}
