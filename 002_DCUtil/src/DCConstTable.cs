using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using LitJson;

/// <summary>
/// A const table as the server sends it: a JSON array of row objects, each mapped to TData by field
/// name and kept by its "id" (0 when it has none) and in table order. An enum field may be given by
/// its name or its number.
/// </summary>
public class DCConstTable<TData> : DCIConstTable where TData : class
{
	private Dictionary<int, TData> m_Dic = new Dictionary<int, TData>();
	private List<TData> m_List = new List<TData>();
	private string m_Json;

	/// <summary>Where LoadFromFile and SaveToFile() keep the table.</summary>
	private string FilePath { get { return GetType().Name + ".json"; } }

	static DCConstTable()
	{
		_RegisterEnums(typeof(TData), new HashSet<Type>());
	}

	/// <summary>The row of that id, null when there is none.</summary>
	public TData this[int _id]
	{
		get
		{
			TData data;
			m_Dic.TryGetValue(_id, out data);
			return data;
		}
	}

	public TData GetData(int _id)
	{
		return this[_id];
	}

	/// <summary>The rows in table order.</summary>
	public List<TData> DataList { get { return m_List; } }

	public string GetHash()
	{
		return _Hash(m_Json ?? "");
	}

	public string GetDataClassHash()
	{
		return _Hash(string.Join(",", typeof(TData).GetFields().Select(_f => _f.FieldType.Name + " " + _f.Name)));
	}

	/// <summary>
	/// Replaces the rows with those of the array. Anything else, null included, leaves the table empty
	/// and returns false.
	/// </summary>
	public bool LoadFromJson(JsonData _Json)
	{
		m_Dic.Clear();
		m_List.Clear();
		m_Json = null;
		if (_Json == null || !_Json.IsArray)
			return false;

		for (int i = 0; i < _Json.Count; ++i)
		{
			JsonData row = _Json[i];
			TData data = JsonMapper.ToObject<TData>(row.ToJson());
			m_List.Add(data);
			m_Dic[row.ContainsKey("id") ? (int)row["id"] : 0] = data;
		}
		m_Json = _Json.ToJson();
		return true;
	}

	public bool LoadFromFile()
	{
		return LoadTableFromPreDistributed(FilePath);
	}

	/// <summary>Loads the rows array from a JSON file; false when there is no such file.</summary>
	public bool LoadTableFromPreDistributed(string _path)
	{
		return File.Exists(_path) && LoadFromJson(JsonMapper.ToObject(File.ReadAllText(_path)));
	}

	public bool SaveToFile()
	{
		return SaveToFile(FilePath);
	}

	/// <summary>Writes the loaded rows as plain JSON; false when nothing is loaded. Encrypted saving is not supported.</summary>
	public bool SaveToFile(string _path, byte[] _encryptKey = null)
	{
		if (_encryptKey != null)
			throw new NotSupportedException("encrypted const tables are not supported");
		if (m_Json == null)
			return false;
		File.WriteAllText(_path, m_Json);
		return true;
	}

	private static string _Hash(string _text)
	{
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(_text)));
	}

	/// <summary>Lets LitJson read the enums of the row type (its fields, their elements and nested rows) from their names.</summary>
	private static void _RegisterEnums(Type _type, HashSet<Type> _seen)
	{
		if (!_seen.Add(_type))
			return;
		if (_type.IsEnum)
			typeof(DCConstTable<TData>).GetMethod("_RegisterEnum", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(_type).Invoke(null, null);
		else if (_type.IsArray)
			_RegisterEnums(_type.GetElementType(), _seen);
		else if (_type.IsGenericType)
			foreach (Type arg in _type.GetGenericArguments())
				_RegisterEnums(arg, _seen);
		else if (_type.IsClass && _type.Assembly == typeof(TData).Assembly)
			foreach (FieldInfo field in _type.GetFields())
				_RegisterEnums(field.FieldType, _seen);
	}

	private static void _RegisterEnum<TEnum>() where TEnum : struct
	{
		JsonMapper.RegisterImporter<string, TEnum>(_name => Enum.Parse<TEnum>(_name));
	}
}
