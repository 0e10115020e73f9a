using UnityEngine;


/**
 *  @brief 사운드 추가 정책
 */
public enum DCSoundOption_AddType
{
	/// <summary>
	/// none is 0, the default when no add policy is given.
	/// </summary>
	none			=	0,
	ignore_limit	=	1,					// 사운드 재생 개수 제한을 무시합니다
	last_delete		=	2,					// 가장 최근에 추가된 사운드 오브젝트부터 삭제합니다.
	first_delete	=	3,					// 가장 처음에 추가된 사운드 오브젝트부터 삭제합니다.
	voice			=	4,					// 음성은 보이스 전용 관리 객체를 통해 움직입니다.
};
