/*
 * State-pattern contract: Init ties each state to a DCStateMachine and an int id, and the state
 * then receives enter, update, event and exit calls.
 */
using UnityEngine;

/// <summary>
/// 스테이트 인터페이스( 상태 패턴 )
/// </summary>
public interface DCIState
{
	void Init( DCStateMachine _state_machine, int _state );
	void OnEnter( DCIState _prev );
	void OnUpdate( float _delta_time );
	void OnEvent( int _event );
	void OnExit( DCIState _next );

	int GetState();

	DCIState TryToChangeState( DCIState _prev );
	DCIState ChangeToNextState();
}
