/// <summary>
/// 상세창을 열기 위해 필요한 데이터를 제공하는 인터페이스
/// </summary>
public interface DCITooltipDataProvider
{
	/// <summary>
	/// Supplies the parameter needed to open a detail window.
	/// </summary>
	DCTooltipParam GetParameter();
}
