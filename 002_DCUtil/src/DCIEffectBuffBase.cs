using UnityEngine;

/// <summary>
/// EffectBuffData가 구현해야하는 인터페이스
/// </summary>
public interface DCIEffectBuffBase
{
	//  효과버프 타입
	EEffectBuffType GetEffectBuffType();

    // 파일 경로
    string GetPath();

    // 위치
    DCEffectExData.ELocType GetLocType();

    // 로직
    EBuffLogic GetBuffLogic();
};
