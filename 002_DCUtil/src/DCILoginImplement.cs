using System.Collections;
using DCError = DCErrorHandling.DCError;

/// <summary>
/// 로그인 진행 과정에서 호출되는 interface. 사용자가 직접 구현하여 필요한 부분을 실행시킴.
/// </summary>
public interface DCILoginImplement
{
	/// <summary>
	/// 로그인 작업 전, 작업을 진행.
	/// </summary>
	IEnumerator DoBeforeLogin( DCILoginPlatform _platform, DCError _error );
	
	/// <summary>
	/// 로그인 작업.
	/// </summary>
	IEnumerator Login( DCILoginPlatform _platform, DCError _error );

	/// <summary>
	/// 로그인 작업 후, 작업을 진행.
	/// </summary>
	IEnumerator DoAfterLogin( DCILoginPlatform _platform, DCError _error );
};
