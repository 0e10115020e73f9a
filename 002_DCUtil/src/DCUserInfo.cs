/*
 * Plain public fields are overwritten directly, but vip_level and mileage go through setters that
 * compare with the stored value first. Listeners of OnChangedVIPLevel and OnChangedMileage
 * therefore hear only real changes.
 */
using System;

/// <summary>
/// The player's level, guild and balances. A change of vip_level or mileage raises its event.
/// </summary>
public class DCUserInfo
{
	public int level;
	public string guild_name;
	public int gold;
	public int diamond;
	public int token_arena;
	public int token_trial;
	public int token_friend;
	public int token_dungeon;
	public int token_worldboss;
	public int token_guild;
	public int token_crusade;

	public event Action OnChangedVIPLevel;
	public event Action OnChangedMileage;

	private int m_VIPLevel;
	private int m_Mileage;

	public int vip_level
	{
		get { return m_VIPLevel; }
		set
		{
			// Setting level 3 when it is already 3 returns here, so no event fires.
			if (m_VIPLevel == value)
				return;
			m_VIPLevel = value;
			if (OnChangedVIPLevel != null)
				OnChangedVIPLevel();
		}
	}

	public int mileage
	{
		get { return m_Mileage; }
		set
		{
			if (m_Mileage == value)
				return;
			m_Mileage = value;
			if (OnChangedMileage != null)
				OnChangedMileage();
		}
	}
}
