namespace DCUtil
{
	public static class DCStringUtil
	{
		/// <summary>The path without the extension of its file name ("a/b.c/d.prefab" gives "a/b.c/d").</summary>
		public static string RemoveFileExtension(string _path)
		{
			int dot = _path.LastIndexOf('.');
			return dot > _path.LastIndexOfAny(new[] { '/', '\\' }) ? _path.Substring(0, dot) : _path;
		}
	}
}
