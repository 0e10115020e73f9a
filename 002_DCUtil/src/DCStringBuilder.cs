using System.Text;

/// <summary>
/// One shared StringBuilder: Clean it, Append to Instance, read it with ToString.
/// </summary>
public static class DCStringBuilder
{
	public static StringBuilder Instance { get; } = new StringBuilder();

	public static void Clean()
	{
		Instance.Length = 0;
	}
}
