/// <summary>
/// Only named in the signature of an interface that nothing implements or calls here.
/// </summary>
public interface DCILoginPlatform
{
}
