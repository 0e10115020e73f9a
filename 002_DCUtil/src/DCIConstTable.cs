using LitJson;

/// <summary>
/// 상수테이블 데이터가 구현해야하는 인터페이스
/// </summary>
public interface DCIConstTable
{	
	/// <summary>
	/// Hash accessors for the loaded table data and its data class.
	/// </summary>
	string GetHash();
	string GetDataClassHash();
	
	bool LoadFromJson( JsonData _Json );
	bool LoadFromFile();
	bool SaveToFile();
	/// <summary>
	/// The key defaults to null when not given.
	/// </summary>
	bool SaveToFile( string _path, byte[] _encryptKey = null );			// 수정시 호출.
	bool LoadTableFromPreDistributed( string _path);
};
