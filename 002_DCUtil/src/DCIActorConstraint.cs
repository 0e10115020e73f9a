/// <summary>
/// 액터 제약 조건 인터페이스
/// </summary>
public interface DCIActorConstraint
{
	/// <summary>
	/// Called with the constrained actor and its follow info.
	/// </summary>
	void Update( DCActor _actor, DCActorFollowInfo _info );
}
