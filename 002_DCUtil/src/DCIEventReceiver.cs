///	<summary>
///	이벤트에 대한 호출을 받기위해 상속받는 인터페이스.
///	</summary>
public interface DCIEventReceiver
{
	///	<summary>
	///	이벤트 컨버터로부터 호출되는 메소드
	///	</summary>
	///	<param name='bOpen'>
	///	 토글 버튼에서 이벤트를 받았을때 true(On), false(Off)가 전달된다.
	///	 그 외에는 true값만 전달됨.
	///	</param>
	void	EventDelegate( bool bOpen );
};
