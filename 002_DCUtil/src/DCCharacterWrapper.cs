/// <summary>
/// Base of a wrapper over a character source, tagged with an EType kind; the base returns null and
/// 0, and DCCharacterWrapper_userChar overrides both to resolve an owned character by user
/// character id.
/// </summary>
public class DCCharacterWrapper
{
    protected EType m_CharWrapperType;
    public EType CharWrapperType { get { return m_CharWrapperType; } }

    public enum EType
    {
        userChar,
        bookChar,
        friendChar,
        item,
        charInfo
    }

    public DCCharacterWrapper()
    {        
    }

    public virtual DCUserInfoCharacter.Character GetCharacter()
    {
        return null;
    }

    public virtual int GetUserCharId()
    {
        return 0;
    }
}

// 所持キャラクター
public class DCCharacterWrapper_userChar : DCCharacterWrapper
{
    public int userCharId;
    public DCCharacterWrapper_userChar(int _userCharId)
    {        
        userCharId = _userCharId;
        m_CharWrapperType = EType.userChar;
    }
    public override DCUserInfoCharacter.Character GetCharacter()
    {
        // Looks the character up on every call instead of caching it.
        return Global.instance.Account.GetUserCharacter(userCharId);
    }

    public override int GetUserCharId()
    {
        return userCharId;
    }
}
