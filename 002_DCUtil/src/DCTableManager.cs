using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// Holds every const table. The tables document is one JSON object: key = table class name (e.g.
/// "DCNetCharacter"), value = the array of its rows. Load replaces all tables; a table the document
/// lacks is left empty.
/// </summary>
public class DCTableManager
{
	private static DCTableManager s_Instance;
	public static DCTableManager Instance
	{
		get
		{
			if (s_Instance == null)
				s_Instance = new DCTableManager();
			return s_Instance;
		}
	}

	private List<DCIConstTable> m_Tables = new List<DCIConstTable>();
	private DCNetCommon m_Common;
	private DCNetEvolutionLevel m_EvolutionLevel;
	private DCNetGearLevel m_GearLevel;

	public DCNetExceedMaterial exceedMaterial { get; private set; }
	public DCNetReinforceMaterial reinforceMaterial { get; private set; }
	public DCNetSuperExceedMaterial superExceedMaterial { get; private set; }
	public DCNetRune rune { get; private set; }
	public DCNetRandomShop randomShop { get; private set; }
	public DCNetContentsOpen contentsOpen { get; private set; }

	private DCTableManager()
	{
		exceedMaterial = _Add(new DCNetExceedMaterial());
		reinforceMaterial = _Add(new DCNetReinforceMaterial());
		superExceedMaterial = _Add(new DCNetSuperExceedMaterial());
		rune = _Add(new DCNetRune());
		randomShop = _Add(new DCNetRandomShop());
		contentsOpen = _Add(new DCNetContentsOpen());
		m_Common = _Add(new DCNetCommon());
		m_EvolutionLevel = _Add(new DCNetEvolutionLevel());
		m_GearLevel = _Add(new DCNetGearLevel());
		_Add(new DCNetCharacter());
		_Add(new DCNetEvolutionMaterial());
		_Add(new DCNetItemMisc());
		_Add(new DCNetItemType());
		_Add(new DCNetShop());
		_Add(new DCNetEvolutionInfo());
		_Add(new DCNetExceedGroup());
		_Add(new DCNetExceed());
		_Add(new DCNetSuperExceed());
		_Add(new DCNetGear());
		_Add(new DCNetQuest());
		_Add(new DCNetVIP());
		_Add(new DCNetBillingProduct());
		_Add(new DCNetEffectBuff());
	}

	private T _Add<T>(T _table) where T : DCIConstTable
	{
		m_Tables.Add(_table);
		return _table;
	}

	/// <summary>Loads the tables document from a file.</summary>
	public void Load(string _tablesJsonPath)
	{
		JsonData doc = JsonMapper.ToObject(File.ReadAllText(_tablesJsonPath));
		foreach (DCIConstTable table in m_Tables)
		{
			string name = table.GetType().Name;
			table.LoadFromJson(doc.ContainsKey(name) ? doc[name] : null);
		}
	}

	/// <summary>The row of type T with that id, null when there is none.</summary>
	public T GetConstTableData<T>(int _id) where T : class
	{
		foreach (DCIConstTable table in m_Tables)
		{
			DCConstTable<T> found = table as DCConstTable<T>;
			if (found != null)
				return found[_id];
		}
		return null;
	}

	/// <summary>The table of type T, empty when the document did not hold it.</summary>
	public T GetConstTable<T>() where T : class, DCIConstTable
	{
		foreach (DCIConstTable table in m_Tables)
		{
			if (table is T)
				return (T)table;
		}
		return null;
	}

	/// <summary>The common table's row, null when it has none.</summary>
	public DCNetCommon.Data GetCommonTable()
	{
		return m_Common.DataList.Count > 0 ? m_Common.DataList[0] : null;
	}

	/// <summary>
	/// True when _level has reached the evolution level of _grade, which _requireLevel receives; false
	/// for a grade without a row.
	/// </summary>
	public bool CkeckEvolutionLevel(int _level, int _grade, ref int _requireLevel)
	{
		DCNetEvolutionLevel.Data data = m_EvolutionLevel[_grade];
		if (data == null)
			return false;
		_requireLevel = data.max_level;
		return _level >= data.max_level;
	}

	/// <summary>The top level of a gear of that grade, 0 for a grade without a row.</summary>
	public int GetGearMaxLevel(EGrade _grade)
	{
		DCNetGearLevel.Data data = m_GearLevel[(int)_grade];
		return data == null ? 0 : data.max_level;
	}
}
