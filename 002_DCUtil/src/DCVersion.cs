/// <summary>
/// The build's version settings: the country the game is serviced in (read with the network settings).
/// </summary>
public static class DCVersion
{
	public static EServiceCountry ServiceCountry { get; set; } = EServiceCountry.kr;
}
