/// <summary>
/// What a scene or scene element is opened with; each element reads its own subclass in Open.
/// </summary>
public class SceneParam
{
}
