using UnityEngine;

///	<summary>
///	채팅 객체를 받기위한 리스너 인터페이스
///	</summary>
public interface DCIChatListener
{
	///	<summary>
	///	데이터를 받았을때 호출
	///	</summary>
	void OnReceiveMessage( int _serial_no, DCChatData.MessageData _messageData );
}
