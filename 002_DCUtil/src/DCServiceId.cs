/// <summary>
/// 타겟 서비스 Id (개발, 스테이지)
/// </summary>
public enum DCServiceId
{
    /// <summary>
    /// Explicit values; development is the default 0.
    /// </summary>
    development = 0,      //  개발서버
    stage = 1,            //  스테이지
}
