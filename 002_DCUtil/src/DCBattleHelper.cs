using UnityEngine;

/// <summary>
/// 전투 도우미 캐릭터 데이터 인터페이스
/// </summary>
public interface DCBattleHelperCard
{
	CharacterType type { get; }
	int userId { get; }
	bool isUsed { get; }

	DCUserInfoCharacter.Character character { get; }
	DCCharCard charCard { get; }			// charCard 는 null 일수있으니 character로 먼저 접근을 시도하기
}

/// <summary>
/// 전투 도우미 캐릭터 타입
/// </summary>
public enum CharacterType
{
	none = 0,

	Friend,							// 친구
	Guild,							// 소속된 길드원
	Crusade_Enemy,					// 이계대전 상대								
	/// <summary>
	/// max is the count of entries, 4, and not a real type.
	/// </summary>
	max
};
