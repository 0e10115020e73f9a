/*
 * Works out which owned characters and gear can be upgraded right now, and sets the
 * character-manager notification flag to match. Init subscribes to user character and user item
 * change events and runs a first pass. Each event that carries added or deleted ids reruns
 * SetRedBeanHotLink and then posts m_Delegate, so listeners can read the public result
 * collections. A pass resets the flag to false, empties the result collections, then runs the
 * evolution, exceed, super exceed and gear evolution scans, setting the flag when any scan finds a
 * target. Evolution checks share the m_UsedMaterial ledger so stock counted toward one requirement
 * is not counted again.
 */
using System.Collections.Generic;

[System.Serializable]
public class DCCharRedBeanCheck
{
    /// <summary>
    /// Posted after every event-driven recompute so UI code can re-read the lists below; the first
    /// pass run from Init does not post it.
    /// </summary>
    public DelegateClass<List<int>, List<int>> m_Delegate = new DelegateClass<List<int>, List<int>>();
    /// <summary>
    /// Holds user character ids, not master ids; CheckCharEvolution rebuilds it on every call.
    /// </summary>
    public List<int> m_EvolutionRedBeanList = new List<int>();//キャラ強化赤ビーン対象リスト

    /// <summary>
    /// Per-item reservation ledger keyed by item id: counts already promised to earlier
    /// requirements are subtracted from held stock. It is cleared before each character is checked,
    /// so characters never compete for the same items, and two characters may both be flagged on
    /// stock that covers only one.
    /// </summary>
    private Dictionary<int, int> m_UsedMaterial = new Dictionary<int, int>();//!< チェック中に使用された素材リスト.

    /// <summary>
    /// Holds exceed master ids from the exceed table, gathered across all characters; the same id
    /// can appear more than once if several characters share it.
    /// </summary>
    public List<int> m_ExceedRedBeanList = new List<int>();//キャラ限界突破
    /// <summary>
    /// User character ids that have at least one exceed stat affordable now.
    /// </summary>
    public List<int> m_ExceedRenBeanUserCharIdList = new List<int>();

    /// <summary>
    /// Keys are the user character ids taken from the account's character data; each list holds
    /// distinct super exceed ids whose slot can level up.
    /// </summary>
    public Dictionary<int, List<int>> m_SuperExceedRedBeanList = new Dictionary<int, List<int>>();//キャラ究極突破　key:charId,value:superExceed list
    /// <summary>
    /// Maps each handled super exceed logic type to its level-up test; types absent from this map
    /// are treated as not upgradable.
    /// </summary>
    private Dictionary<ESuperExceedLogicType, DCCharInfoSuperExceedSlot.LogicType>
        m_LogicType = new Dictionary<ESuperExceedLogicType, DCCharInfoSuperExceedSlot.LogicType>();//究極突破のロジックタイプ

    /// <summary>
    /// User character ids whose every non-zero exceed stat is at its cap while exceed_grade is
    /// still below grade_max.
    /// </summary>
    public List<int> m_ExceedGradeUpRedBeanList = new List<int>();//グレードアップ

    /// <summary>
    /// Keyed by user character id; each list holds distinct gear slots that are ready to evolve.
    /// </summary>
    public Dictionary<int, List<DCCharInfoDlg.GearSlotIndex>> m_GearRedBeanEvolution = new Dictionary<int, List<DCCharInfoDlg.GearSlotIndex>>();//ギア進化
    /// <summary>
    /// Filled only by CheckGearReinforce, which the event-driven pass does not call, so its
    /// contents date from the last explicit call.
    /// </summary>
    public Dictionary<int, List<DCCharInfoDlg.GearSlotIndex>> m_GearRedBeanReinforce = new Dictionary<int, List<DCCharInfoDlg.GearSlotIndex>>();//ギア強化 key:char user id,value:slot index

    /// <summary>
    /// Registers the four super exceed logic types that CheckSuperExceedLogicType can evaluate.
    /// </summary>
    private DCCharRedBeanCheck()
    {
        m_LogicType.Add(ESuperExceedLogicType.level_max, new DCCharInfoSuperExceedSlot.LogicType(DCCharInfoSuperExceedSlot.max_level));
        m_LogicType.Add(ESuperExceedLogicType.change_skill_01, new DCCharInfoSuperExceedSlot.LogicType(DCCharInfoSuperExceedSlot.change_skill_01));
        m_LogicType.Add(ESuperExceedLogicType.change_leader_skill, new DCCharInfoSuperExceedSlot.LogicType(DCCharInfoSuperExceedSlot.change_leader_skill));
        m_LogicType.Add(ESuperExceedLogicType.exceed_upgrade, new DCCharInfoSuperExceedSlot.LogicType(DCCharInfoSuperExceedSlot.exceed_upgrade));
    }

    public void Init()
    {
        // Every check reads both character state and item counts, so both data feeds trigger the
        // same recompute.
        Global.instance.Account.userInfoCharacter.Delegate.AddDelegate_EventAllData(UserCharacterEventCallback);
        Global.instance.Account.userItem.m_Delegate.AddDelegate_EventAllData(UserItemEventCallback);

        // Computes the initial state without posting m_Delegate.
        SetRedBeanHotLink();
    }

    public void UserCharacterEventCallback(ref List<int> _addList, ref List<int> _delList)
    {
        // An event with no added or deleted ids changes nothing, so the recompute and the
        // notification post are both skipped.
        if (_addList.Count == 0 && _delList.Count == 0)
            return;

        SetRedBeanHotLink();

        // Posted only after all lists are rebuilt, so listeners see fresh data.
        m_Delegate.PostEvent();
    }

    public void UserItemEventCallback(ref List<int> _addList, ref List<int> _delList)
    {
        // Same guard as the character callback: empty change lists skip the recompute.
        if (_addList.Count == 0 && _delList.Count == 0)
            return;

        SetRedBeanHotLink();

        m_Delegate.PostEvent();
    }

    /// <summary>
    /// Recomputes all notification state from scratch. The flag is cleared first and is only ever
    /// set to true afterwards, so it ends true if any single check finds a target. Each result
    /// collection is emptied before its check because the check methods only append to it.
    /// </summary>
    private void SetRedBeanHotLink()
    {
        //redbean onのflgにfalse入れておく
        Global.instance.Account.gameNotification.Set(DCGameNotification.ENotiType.charManager, false);

        //エボリューション
        if (CheckCharEvolution())
            Global.instance.Account.gameNotification.Set(DCGameNotification.ENotiType.charManager, true);

        //限界突破
        m_ExceedRedBeanList.Clear();
        m_ExceedRenBeanUserCharIdList.Clear();
        m_ExceedGradeUpRedBeanList.Clear();
        // CheckCharExceed fills all three exceed lists in one scan, but its result reflects only
        // m_ExceedRedBeanList; that is why the grade-up list gets its own test after it.
        if (CheckCharExceed())
            Global.instance.Account.gameNotification.Set(DCGameNotification.ENotiType.charManager, true);

        if (m_ExceedGradeUpRedBeanList.Count != 0)
            Global.instance.Account.gameNotification.Set(DCGameNotification.ENotiType.charManager, true);

        //究極突破
        m_SuperExceedRedBeanList.Clear();
        if (CheckCharSuperExceed())
            Global.instance.Account.gameNotification.Set(DCGameNotification.ENotiType.charManager, true);

        //ギアエボリューション
        m_GearRedBeanEvolution.Clear();
        if (CheckGearEvolution())
            Global.instance.Account.gameNotification.Set(DCGameNotification.ENotiType.charManager, true);
    }

    /// <summary>
    /// キャラ強化赤ビーン用キャラIDリストを作成し、対象があればtrueを返す
    /// </summary>
    public bool CheckCharEvolution()
    {
        // Cleared here rather than by the caller, so each call starts fresh.
        m_EvolutionRedBeanList.Clear();

        var count = Global.instance.Account.userInfoCharacter.data.Count;
        for (int i = 0; i < count; ++i)
        {
            // Ids are visited in the order of the account's character list.
            if(CheckCanEvolution(Global.instance.Account.userInfoCharacter.data[i].id))
                m_EvolutionRedBeanList.Add(Global.instance.Account.userInfoCharacter.data[i].id);
        }

       if(m_EvolutionRedBeanList.Count != 0)
            return true;

        return false;
    }

    private bool CheckCanEvolution(int _idUserChar)
    {
        var userData = Global.instance.Account.userInfoCharacter.dic[_idUserChar];
        if (userData == null)
            return false;

        var charSrcData = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(userData.idCharacter);
        // A character already at its master grade_max cannot evolve further.
        if (charSrcData.grade >= charSrcData.grade_max)
            return false;

        if (!DCCharInfoEvolveMgr.CheckEvolutionCharLv(userData, charSrcData))
            return false;

        // Zero means the master row has no evolution recipe.
        if (charSrcData.idEvolutionInfo == 0) 
            return false;

        int requireLevel = 0;
        // requireLevel receives the required level, but only the boolean outcome is used here.
        if (!DCTableManager.Instance.CkeckEvolutionLevel(userData.level, charSrcData.grade, ref requireLevel))
            return false;

        //進化素材の確認
        m_UsedMaterial.Clear();
        if (!CheckEvolutionInfo(charSrcData.idEvolutionInfo))
            return false;

        return true;
    }
    #region 素材
    /// <summary>
    /// Adds to the reservation for an item, creating the entry on first use.
    /// </summary>
    private void AddUesdMaterial(int _id, int _count)
    {
        if (m_UsedMaterial.ContainsKey(_id))
            m_UsedMaterial[_id] += _count;
        else
            m_UsedMaterial.Add(_id, _count);
    }

    /// <summary>
    /// Releases a reservation during rollback; the count is floored at zero, and an item with no
    /// entry is left untouched.
    /// </summary>
    private void DelUsedMaterial(int _id, int _count)
    {
        if (m_UsedMaterial.ContainsKey(_id))
        {
            m_UsedMaterial[_id] -= _count;

            if (m_UsedMaterial[_id] < 0)
                m_UsedMaterial[_id] = 0;
        }
        else
        {
            // underflow
        }
    }

    /// <summary>
    /// Reserved count for an item, or 0 when nothing is reserved.
    /// </summary>
    private int GetUsedMaterialCount(int _id)
    {
        if (m_UsedMaterial.ContainsKey(_id))
            return m_UsedMaterial[_id];

        return 0;
    }

    /// <summary>
    /// Tests whether the six-slot evolution recipe can be covered by held items plus items
    /// craftable from other items. For each non-zero slot, available = held − reserved. If
    /// available covers the requirement, the full requirement is reserved; otherwise the shortfall
    /// goes to CheckEvolutionMaterial and only the available amount is reserved. Example: need 5,
    /// hold 3, reserved 0 → CheckEvolutionMaterial(item, 2), then reserve 3. workList records this
    /// level's direct reservations so that a later slot failure can release them.
    /// </summary>
    private bool CheckEvolutionInfo(int _idEvolutionInfo)
    {
        var materialMasterData = DCTableManager.Instance.GetConstTableData<DCNetEvolutionInfo.Data>(_idEvolutionInfo);
        // With no recipe row, evolution is reported as impossible.
        if (materialMasterData == null)
            return false;

        var workList = new Dictionary<int, int>();
        if (materialMasterData.id_item_01 != 0)
        {
            int userHasCount = 0;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_01))
                userHasCount += Global.instance.Account.userItem.dic[materialMasterData.id_item_01].itemCount;

            userHasCount -= GetUsedMaterialCount(materialMasterData.id_item_01);

            if (userHasCount < materialMasterData.item_count_01)
            {
                // Positive here, because userHasCount is below the requirement.
                var needCount = materialMasterData.item_count_01 - userHasCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_01, needCount))
                    return false;

                // Only the held portion is reserved here; the ingredients for the crafted
                // shortfall were reserved inside CheckEvolutionMaterial.
                AddUesdMaterial(materialMasterData.id_item_01, userHasCount);
                workList.Add(materialMasterData.id_item_01, userHasCount);
            }
            else
            {
                AddUesdMaterial(materialMasterData.id_item_01, materialMasterData.item_count_01);
                workList.Add(materialMasterData.id_item_01, materialMasterData.item_count_01);
            }
        }
        if (materialMasterData.id_item_02 != 0)
        {
            int userHasCount = 0;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_02))
                userHasCount += Global.instance.Account.userItem.dic[materialMasterData.id_item_02].itemCount;
            userHasCount -= GetUsedMaterialCount(materialMasterData.id_item_02);

            if (userHasCount < materialMasterData.item_count_02)
            {
                var needCount = materialMasterData.item_count_02 - userHasCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_02, needCount))
                {
                    // Releases this method's direct reservations from earlier slots before
                    // failing.
                    foreach (var material in workList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
                AddUesdMaterial(materialMasterData.id_item_02, userHasCount);
                workList.Add(materialMasterData.id_item_02, userHasCount);
            }
            else
            {
                AddUesdMaterial(materialMasterData.id_item_02, materialMasterData.item_count_02);
                workList.Add(materialMasterData.id_item_02, materialMasterData.item_count_02);
            }
        }
        if (materialMasterData.id_item_03 != 0)
        {
            int userHasCount = 0;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_03))
                userHasCount += Global.instance.Account.userItem.dic[materialMasterData.id_item_03].itemCount;
            userHasCount -= GetUsedMaterialCount(materialMasterData.id_item_03);

            if (userHasCount < materialMasterData.item_count_03)
            {
                var needCount = materialMasterData.item_count_03 - userHasCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_03, needCount))
                {
                    foreach (var material in workList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
                AddUesdMaterial(materialMasterData.id_item_03, userHasCount);
                workList.Add(materialMasterData.id_item_03, userHasCount);
            }
            else
            {
                AddUesdMaterial(materialMasterData.id_item_03, materialMasterData.item_count_03);
                workList.Add(materialMasterData.id_item_03, materialMasterData.item_count_03);
            }
        }
        if (materialMasterData.id_item_04 != 0)
        {
            int userHasCount = 0;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_04))
                userHasCount += Global.instance.Account.userItem.dic[materialMasterData.id_item_04].itemCount;
            userHasCount -= GetUsedMaterialCount(materialMasterData.id_item_04);

            if (userHasCount < materialMasterData.item_count_04)
            {
                var needCount = materialMasterData.item_count_04 - userHasCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_04, needCount))
                {
                    foreach (var material in workList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
                AddUesdMaterial(materialMasterData.id_item_04, userHasCount);
                workList.Add(materialMasterData.id_item_04, userHasCount);
            }
            else
            {
                AddUesdMaterial(materialMasterData.id_item_04, materialMasterData.item_count_04);
                workList.Add(materialMasterData.id_item_04, materialMasterData.item_count_04);
            }
        }
        if (materialMasterData.id_item_05 != 0)
        {
            int userHasCount = 0;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_05))
                userHasCount += Global.instance.Account.userItem.dic[materialMasterData.id_item_05].itemCount;
            userHasCount -= GetUsedMaterialCount(materialMasterData.id_item_05);

            if (userHasCount < materialMasterData.item_count_05)
            {
                var needCount = materialMasterData.item_count_05 - userHasCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_05, needCount))
                {
                    foreach (var material in workList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
                AddUesdMaterial(materialMasterData.id_item_05, userHasCount);
                workList.Add(materialMasterData.id_item_05, userHasCount);
            }
            else
            {
                AddUesdMaterial(materialMasterData.id_item_05, materialMasterData.item_count_05);
                workList.Add(materialMasterData.id_item_05, materialMasterData.item_count_05);
            }
        }
        if (materialMasterData.id_item_06 != 0)
        {
            int userHasCount = 0;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_06))
                userHasCount += Global.instance.Account.userItem.dic[materialMasterData.id_item_06].itemCount;
            userHasCount -= GetUsedMaterialCount(materialMasterData.id_item_06);

            if (userHasCount < materialMasterData.item_count_06)
            {
                var needCount = materialMasterData.item_count_06 - userHasCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_06, needCount))
                {
                    foreach (var material in workList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
                AddUesdMaterial(materialMasterData.id_item_06, userHasCount);
                workList.Add(materialMasterData.id_item_06, userHasCount);
            }
            else
            {
                AddUesdMaterial(materialMasterData.id_item_06, materialMasterData.item_count_06);
                workList.Add(materialMasterData.id_item_06, materialMasterData.item_count_06);
            }
        }

        workList.Clear();
        return true;
    }

    /// <summary>
    /// Tests whether _needCount units of _idItem can be produced from its crafting recipe of up to
    /// three ingredients, each needing count_id_item_NN per unit. For each ingredient, required =
    /// per-unit count × _needCount. If held − reserved covers it, that much is reserved; otherwise
    /// the method recurses on the ingredient for the shortfall and reserves what is held. Example:
    /// need 2, recipe 3 of Y, hold 4 Y: required 6, shortfall 2 → recurse (Y, 2), then reserve 4.
    /// Recursion stops at an item held in enough quantity or one with no recipe row.
    /// </summary>
    private bool CheckEvolutionMaterial(int _idItem, int _needCount)
    {
        var materialMasterData = DCTableManager.Instance.GetConstTableData<DCNetEvolutionMaterial.Data>(_idItem);
        if (materialMasterData == null)
            return false;

        var tmpList = new Dictionary<int, int>();
        if (materialMasterData.id_item_01 != 0)
        {
            // A first ingredient with a zero per-unit count fails the whole recipe at once.
            if (materialMasterData.count_id_item_01 == 0)
                return false;
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_01))
            {
                var item01Data = Global.instance.Account.userItem.dic[materialMasterData.id_item_01];
                var used = GetUsedMaterialCount(materialMasterData.id_item_01);
                int cnt = item01Data.itemCount - used;
                // Available stock for this ingredient after subtracting what earlier requirements
                // reserved.
                if (cnt >= materialMasterData.count_id_item_01 * _needCount)
                {
                    tmpList.Add(materialMasterData.id_item_01, materialMasterData.count_id_item_01 * _needCount);
                    AddUesdMaterial(materialMasterData.id_item_01, materialMasterData.count_id_item_01 * _needCount);
                }
                else
                {
                    var newNeedCount = (materialMasterData.count_id_item_01 * _needCount) - cnt;
                    if (!CheckEvolutionMaterial(materialMasterData.id_item_01, newNeedCount))
                        return false;
                    tmpList.Add(materialMasterData.id_item_01, cnt);
                    AddUesdMaterial(materialMasterData.id_item_01, cnt);
                }
            }
            else
            {
                // An ingredient that is not held at all sends the entire requirement into
                // recursion and reserves nothing at this level.
                var needCount = materialMasterData.count_id_item_01 * _needCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_01, needCount))
                {
                    foreach (var material in tmpList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
            }
        }
        if (materialMasterData.id_item_02 != 0)
        {
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_02))
            {
                var item02Data = Global.instance.Account.userItem.dic[materialMasterData.id_item_02];
                var used = GetUsedMaterialCount(materialMasterData.id_item_02);
                int cnt = item02Data.itemCount - used;
                if (cnt >= materialMasterData.count_id_item_02 * _needCount)
                {
                    tmpList.Add(materialMasterData.id_item_02, materialMasterData.count_id_item_02 * _needCount);
                    AddUesdMaterial(materialMasterData.id_item_02, materialMasterData.count_id_item_02 * _needCount);
                }
                else
                {
                    var newNeedCount = (materialMasterData.count_id_item_02 * _needCount) - cnt;
                    if (!CheckEvolutionMaterial(materialMasterData.id_item_02, newNeedCount))
                    {
                        // Releases this level's reservations from earlier ingredients before
                        // failing.
                        foreach (var material in tmpList)
                            DelUsedMaterial(material.Key, material.Value);

                        return false;
                    }
                    tmpList.Add(materialMasterData.id_item_02, cnt);
                    AddUesdMaterial(materialMasterData.id_item_02, cnt);
                }
            }
            else
            {
                var needCount = materialMasterData.count_id_item_02 * _needCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_02, needCount))
                {
                    foreach (var material in tmpList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
            }
        }
        if (materialMasterData.id_item_03 != 0)
        {
            if (Global.instance.Account.userItem.dic.ContainsKey(materialMasterData.id_item_03))
            {
                var item03Data = Global.instance.Account.userItem.dic[materialMasterData.id_item_03];
                var used = GetUsedMaterialCount(materialMasterData.id_item_03);
                int cnt = item03Data.itemCount - used;
                if (cnt >= materialMasterData.count_id_item_03 * _needCount)
                {
                    tmpList.Add(materialMasterData.id_item_03, materialMasterData.count_id_item_03 * _needCount);
                    AddUesdMaterial(materialMasterData.id_item_03, materialMasterData.count_id_item_03 * _needCount);
                }
                else
                {
                    var newNeedCount = (materialMasterData.count_id_item_03 * _needCount) - cnt;
                    if (!CheckEvolutionMaterial(materialMasterData.id_item_03, newNeedCount))
                    {
                        foreach (var material in tmpList)
                            DelUsedMaterial(material.Key, material.Value);

                        return false;
                    }
                    tmpList.Add(materialMasterData.id_item_03, cnt);
                    AddUesdMaterial(materialMasterData.id_item_03, cnt);
                }
            }
            else
            {
                var needCount = materialMasterData.count_id_item_03 * _needCount;
                if (!CheckEvolutionMaterial(materialMasterData.id_item_03, needCount))
                {
                    foreach (var material in tmpList)
                        DelUsedMaterial(material.Key, material.Value);

                    return false;
                }
            }
        }
        tmpList.Clear();

        // A recipe row whose three ingredient ids are all zero cannot produce anything, so it
        // reports false even though no ingredient failed.
        if (materialMasterData.id_item_01 == 0 &&
            materialMasterData.id_item_02 == 0 &&
            materialMasterData.id_item_03 == 0)
            return false;
        else
            return true;
    }
    #endregion

    /// <summary>
    /// Writes the smallest element to _lowValue; on an empty list it returns false and leaves
    /// _lowValue unchanged. Example: {4, 2, 7} gives 2.
    /// </summary>
    private bool GetLowValue(List<int> valueList, ref int _lowValue)
    {
        if (valueList.Count == 0)
            return false;

        var value = valueList[0];
        for (var i=1; i < valueList.Count; ++i)
        {
            if (valueList[i] < value)
                value = valueList[i];
        }

        _lowValue = value;
        return true;
    }

    /// <summary>
    /// Array form of the same minimum search, with the same rule for empty input.
    /// </summary>
    private bool GetLowValue(int[] valueArray, ref int _lowValue)
    {
        if (valueArray.Length == 0)
            return false;

        var value = valueArray[0];
        for (var i = 1; i < valueArray.Length ; ++i)
        {
            if (valueArray[i] < value)
                value = valueArray[i];
        }

        _lowValue = value;
        return true;
    }

    /// <summary>
    /// Scans every owned character. CheckCanExceed appends to the three exceed lists, which
    /// SetRedBeanHotLink clears beforehand, and its return value is ignored here.
    /// </summary>
    private bool CheckCharExceed()
    {
        var count = Global.instance.Account.userInfoCharacter.data.Count;
        for (int i = 0; i < count; ++i)
        {
            CheckCanExceed(Global.instance.Account.userInfoCharacter.data[i].id);
        }

        if (m_ExceedRedBeanList.Count != 0)
            return true;
        else
            return false;
    }

    private bool CheckCanExceed(int _idUserChar)
    {
        var userData = Global.instance.Account.userInfoCharacter.dic[_idUserChar];
        if (userData == null)
            return false;

        var charSrcData = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(userData.idCharacter);
        // An exceed_grade equal to or beyond the number of exceed groups means the last group is
        // finished, so there is nothing left to exceed or grade up.
        if (userData.exceed_grade >= charSrcData.id_exceed_group_grade.Count)//最大突破のキャラ
            return false;

        // exceed_grade is 1-based: the current group is id_exceed_group_grade[exceed_grade − 1],
        // so grade 2 with four groups reads index 1. Grade 0 or below is rejected.
        if (userData.exceed_grade - 1 < 0 ||
            userData.exceed_grade > charSrcData.id_exceed_group_grade.Count)
            return false;

        var idExceedGroup = charSrcData.id_exceed_group_grade[userData.exceed_grade - 1];
        var exceedGroupData = DCTableManager.Instance.GetConstTableData<DCNetExceedGroup.Data>(idExceedGroup);
        if (exceedGroupData == null)
            return false;

        // User slots must line up one-to-one with the master exceed_list, because index i is used
        // for both.
        if (exceedGroupData.exceed_list.Count != userData.exceed_level.Length)
            return false;//マスターとユーザースロット数不整合

        var exceedReadBean = false;
        
        int exceedGroupNumber = 0;//リストにある突破ステ数
        int exceedGroupLevelMaxNumber = 0;//突破レベルが最大の数

        //突破ステのレッドビーン判定
        for (int i=0;i< exceedGroupData.exceed_list.Count; ++i)
        {
            // Zero entries are empty slots: they are skipped and left out of both counters.
            if (exceedGroupData.exceed_list[i] == 0)
                continue;
            else
                ++exceedGroupNumber;

            var exceedMasterData = DCTableManager.Instance.GetConstTableData<DCNetExceed.Data>(exceedGroupData.exceed_list[i]);
            // Returns false at once; entries already appended for earlier slots stay in the shared
            // lists.
            if (exceedMasterData == null)
                return false;

            if (userData.exceed_level[i] < exceedMasterData.max_exceed_count)
            {
                var needCount = exceedMasterData.material_num;

                //素材チェック
                int userMaterialHasCount = 0;
                // Each stat is compared against the full held count of the character's exceed
                // material rather than the reservation ledger, so several stats can be flagged on
                // stock that covers only one.
                if(Global.instance.Account.userItem.dic.ContainsKey(charSrcData.id_exceed_material))
                    userMaterialHasCount = Global.instance.Account.userItem.dic[charSrcData.id_exceed_material].itemCount;

                if (needCount <= userMaterialHasCount)
                {
                    m_ExceedRedBeanList.Add(exceedMasterData.id);
                    exceedReadBean = true;//突破可能なものが見つかった
                }
            }
            else
            {
                // Counts stats already at max_exceed_count. When this equals the number of
                // non-zero stats, the grade-up test below can pass; a group with only zero entries
                // passes it as 0 == 0.
                ++exceedGroupLevelMaxNumber;
            }
        }//マスタステータス分ループ

        //全部の突破レベルが最大に達している and グレードアップしていなければ
        if (exceedGroupNumber == exceedGroupLevelMaxNumber && userData.exceed_grade < charSrcData.grade_max)
            m_ExceedGradeUpRedBeanList.Add(_idUserChar);

        if (exceedReadBean)
            m_ExceedRenBeanUserCharIdList.Add(_idUserChar);

        // Reports whether the shared list is non-empty, which includes results from characters
        // checked earlier, not just this one.
        if (m_ExceedRedBeanList.Count != 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Scans every owned character; results accumulate in m_SuperExceedRedBeanList, which
    /// SetRedBeanHotLink clears first.
    /// </summary>
    private bool CheckCharSuperExceed()
    {
        var numUserChar = Global.instance.Account.userInfoCharacter.data.Count;
        for (int i=0; i < numUserChar; ++i)
        {
            CheckCanSuperExceed(Global.instance.Account.userInfoCharacter.data[i].id);
        }

        if (m_SuperExceedRedBeanList.Count != 0)
            return true;
        else
            return false;
    }

    private bool CheckCanSuperExceed(int _idUserChar)
    {
        // An id absent from the character dictionary is skipped.
        if (!Global.instance.Account.userInfoCharacter.dic.ContainsKey(_idUserChar))
            return false;

        var userData = Global.instance.Account.userInfoCharacter.dic[_idUserChar];
        if (userData == null)
            return false;

        var masterData = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(userData.idCharacter);

        // Only characters whose exceed_grade has reached the number of exceed groups (maximum
        // exceed) are checked for super exceed.
        if (masterData.id_exceed_group_grade.Count > userData.exceed_grade)
            return false;

        // Slot i of id_super_exceed_list pairs with super_exceed_level[i].
        for (int i = 0; i < masterData.id_super_exceed_list.Count; ++i)
        {
            // The first zero id ends the list and later slots are not examined, unlike the exceed
            // scan, which skips zeros and continues.
            if (masterData.id_super_exceed_list[i] == 0)
                break;
            if (CheckSuperExceedLogicType(masterData.id_super_exceed_list[i], i, userData))
            {
                // Creates the list on the first hit for this character and skips ids it already
                // holds.
                if (!m_SuperExceedRedBeanList.ContainsKey(_idUserChar))
                {
                    var idList = new List<int>();
                    idList.Add(masterData.id_super_exceed_list[i]);
                    m_SuperExceedRedBeanList.Add(_idUserChar, idList);
                }
                else if (!m_SuperExceedRedBeanList[_idUserChar].Contains(masterData.id_super_exceed_list[i]))
                {
                    m_SuperExceedRedBeanList[_idUserChar].Add(masterData.id_super_exceed_list[i]);
                }
            }
        }
        // Always returns false; the caller reads the dictionary instead.
        return false;
    }

    /// <summary>
    /// Evaluates one super exceed slot by dispatching on the master row's logic_type through
    /// m_LogicType, using the slot's current level. Only can_levelup counts. A missing row, a slot
    /// index past super_exceed_level, an unmapped logic type (the result stays error) or any other
    /// return value gives false.
    /// </summary>
    private bool CheckSuperExceedLogicType(int _idSuperExceed, int _slotIndex, DCUserInfoCharacter.Character _userData)
    {
        var idSuperExceedMasterData = DCTableManager.Instance.GetConstTableData<DCNetSuperExceed.Data>(_idSuperExceed);
        if (idSuperExceedMasterData == null)
            return false;

        if (_slotIndex >= _userData.super_exceed_level.Length)
            return false;
        var curLv = _userData.super_exceed_level[_slotIndex];

        var resultValue = DCCharInfoSuperExceedSlot.ELogicTypeReturnValue.error;
        if (m_LogicType.ContainsKey(idSuperExceedMasterData.logic_type))
        {
            // The delegate receives the master row, the current slot level and the character data.
            resultValue = m_LogicType[idSuperExceedMasterData.logic_type].Invoke(idSuperExceedMasterData, curLv, _userData);
        }

        if (resultValue == DCCharInfoSuperExceedSlot.ELogicTypeReturnValue.can_levelup)
            return true;

        return false;
    }

    /// <summary>
    /// Scans the four gear slots of every owned character; results accumulate in
    /// m_GearRedBeanEvolution, which SetRedBeanHotLink clears.
    /// </summary>
    private bool CheckGearEvolution()
    {
        var count = Global.instance.Account.userInfoCharacter.data.Count;
        for (int i = 0; i < count; ++i)
        {
            CheckCanGearEvolution(Global.instance.Account.userInfoCharacter.data[i]);
        }

        if (m_GearRedBeanEvolution.Count != 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Checks the four slots independently and records each passing slot under the user character
    /// id.
    /// </summary>
    private void CheckCanGearEvolution(DCUserInfoCharacter.Character _userCharData)
    {
        if (_userCharData == null)
            return;

        var charData = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(_userCharData.idCharacter);
        if (charData == null)
            return;

        //スロット1
        if (CheckCanGearEvolutionSlot(_userCharData.level, charData, _userCharData.id_gear_1, DCCharInfoDlg.GearSlotIndex.slot1, _userCharData.gear_level_1, _userCharData.gear_grade_1))
            AddGearEvolutionRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot1);

        //スロット2
        if (CheckCanGearEvolutionSlot(_userCharData.level, charData, _userCharData.id_gear_2, DCCharInfoDlg.GearSlotIndex.slot2, _userCharData.gear_level_2, _userCharData.gear_grade_2))
            AddGearEvolutionRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot2);

        //スロット3
        if (CheckCanGearEvolutionSlot(_userCharData.level, charData, _userCharData.id_gear_3, DCCharInfoDlg.GearSlotIndex.slot3, _userCharData.gear_level_3, _userCharData.gear_grade_3))
            AddGearEvolutionRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot3);

        //スロット4
        if (CheckCanGearEvolutionSlot(_userCharData.level, charData, _userCharData.id_gear_4, DCCharInfoDlg.GearSlotIndex.slot4, _userCharData.gear_level_4, _userCharData.gear_grade_4))
            AddGearEvolutionRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot4);
    }

    /// <summary>
    /// Records a slot once per character, creating the list on first use.
    /// </summary>
    private void AddGearEvolutionRedBean(int _idUserChar, DCCharInfoDlg.GearSlotIndex _gearSlotIndex)
    {
        if (m_GearRedBeanEvolution.ContainsKey(_idUserChar))
        {
            if (m_GearRedBeanEvolution[_idUserChar].Contains(_gearSlotIndex))
                return;

            m_GearRedBeanEvolution[_idUserChar].Add(_gearSlotIndex);
        }
        else
        {
            var list = new List<DCCharInfoDlg.GearSlotIndex>();
            list.Add(_gearSlotIndex);
            m_GearRedBeanEvolution.Add(_idUserChar, list);
        }
    }

    /// <summary>
    /// A slot can evolve when the gear's evolution material is held in the required count, the gear
    /// has reached the max level for its grade, and its grade is below both the character master's
    /// grade_max and grade. Example: gear grade 2 at max level, master grade 3, grade_max 5 and
    /// enough material gives true. Material is checked against full stock without the ledger, so
    /// two slots sharing a material may both pass.
    /// </summary>
    private bool CheckCanGearEvolutionSlot(int _userLv, DCNetCharacter.Data _charData, int _gearId, DCCharInfoDlg.GearSlotIndex _gearSlotIndex, int _gearLv, int _gearGrade)
    {
        var gearSrcData = DCTableManager.Instance.GetConstTableData<DCNetGear.Data>(_gearId);
        // An empty slot or an unknown gear id finds no row and fails.
        if (gearSrcData == null)
            return false;

        int userHasCount = 0;
        if (Global.instance.Account.userItem.dic.ContainsKey(gearSrcData.id_evolution_material))
        {
            var userItemData = Global.instance.Account.userItem.dic[gearSrcData.id_evolution_material];
            userHasCount = userItemData.itemCount;
        }

        //素材チェック
        var needCount = gearSrcData.count_evolution_material;
        if (userHasCount < needCount)
            return false;

        //レベルチェック
        var maxLevel = DCTableManager.Instance.GetGearMaxLevel((EGrade)_gearGrade);
        if (_gearLv < maxLevel)
            return false;

        //グレードチェック
        if (_gearGrade >= _charData.grade_max)//max突破
            return false;
        // grade here is the character master's grade, so gear cannot evolve past the character's
        // grade.
        if (_gearGrade >= _charData.grade)//charがgrade上げてない
            return false;

        return true;
    }

    /// <summary>
    /// Rebuilds m_GearRedBeanReinforce over all owned characters and returns whether any slot
    /// qualifies. Callers must invoke it themselves, because the change events do not.
    /// </summary>
    public bool CheckGearReinforce()
    {
        m_GearRedBeanReinforce.Clear();

        var count = Global.instance.Account.userInfoCharacter.data.Count;
        for (int i = 0; i < count; ++i)
        {
            CheckCanGearReinforce(Global.instance.Account.userInfoCharacter.data[i]);
        }

        if (m_GearRedBeanReinforce.Count != 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Same four-slot pattern as gear evolution, feeding the reinforce dictionary instead.
    /// </summary>
    private void CheckCanGearReinforce(DCUserInfoCharacter.Character _userCharData)
    {
        if (_userCharData == null)
            return;

        var charData = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(_userCharData.idCharacter);
        if (charData == null)
            return;

        //スロット1
        if (CheckCanGearReinforceSlot(_userCharData.level, charData, _userCharData.id_gear_1, DCCharInfoDlg.GearSlotIndex.slot1, _userCharData.gear_level_1, _userCharData.gear_grade_1))
            AddGearReinforceRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot1);

        //スロット2
        if (CheckCanGearReinforceSlot(_userCharData.level, charData, _userCharData.id_gear_2, DCCharInfoDlg.GearSlotIndex.slot2, _userCharData.gear_level_2, _userCharData.gear_grade_2))
            AddGearReinforceRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot2);

        //スロット3
        if (CheckCanGearReinforceSlot(_userCharData.level, charData, _userCharData.id_gear_3, DCCharInfoDlg.GearSlotIndex.slot3, _userCharData.gear_level_3, _userCharData.gear_grade_3))
            AddGearReinforceRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot3);

        //スロット4
        if (CheckCanGearReinforceSlot(_userCharData.level, charData, _userCharData.id_gear_4, DCCharInfoDlg.GearSlotIndex.slot4, _userCharData.gear_level_4, _userCharData.gear_grade_4))
            AddGearReinforceRedBean(_userCharData.id, DCCharInfoDlg.GearSlotIndex.slot4);
    }

    /// <summary>
    /// Same de-duplicating insert as AddGearEvolutionRedBean, into the reinforce dictionary.
    /// </summary>
    private void AddGearReinforceRedBean(int _idUserChar, DCCharInfoDlg.GearSlotIndex _gearSlotIndex)
    {
        if (m_GearRedBeanReinforce.ContainsKey(_idUserChar))
        {
            if (m_GearRedBeanReinforce[_idUserChar].Contains(_gearSlotIndex))
                return;

            m_GearRedBeanReinforce[_idUserChar].Add(_gearSlotIndex);
        }
        else
        {
            var list = new List<DCCharInfoDlg.GearSlotIndex>();
            list.Add(_gearSlotIndex);
            m_GearRedBeanReinforce.Add(_idUserChar, list);
        }
    }

    /// <summary>
    /// A slot can be reinforced when at least one reinforce stone from the common table is held and
    /// the gear is below both its grade's max level and the master grade_max. Gear grade may not
    /// exceed the master grade; at equal grade, the gear level must also stay below the character's
    /// level. Example: master grade 3, character level 40: gear grade 3 at level 40 fails, while
    /// gear grade 2 at level 50 with a grade max level of 60 passes.
    /// </summary>
    private bool CheckCanGearReinforceSlot(int _userLv, DCNetCharacter.Data _charData, int _gearId, DCCharInfoDlg.GearSlotIndex _gearSlotIndex, int _gearLv, int _gearGrade)
    {
        var gearSrcData = DCTableManager.Instance.GetConstTableData<DCNetGear.Data>(_gearId);
        if (gearSrcData == null)
            return false;

        //ギア強化石
        var commonData = DCTableManager.Instance.GetCommonTable();
        if (commonData == null)
            return false;

        int userHasCount = 0;
        if (Global.instance.Account.userItem.dic.ContainsKey(commonData.gear_reinfoce_stone_id))
        {
            var userItemData = Global.instance.Account.userItem.dic[commonData.gear_reinfoce_stone_id];
            userHasCount = userItemData.itemCount;
        }
        
        // A single stone is enough to show the marker.
        var needCount = 1;
        if (userHasCount < needCount)
            return false;

        if (_gearGrade > _charData.grade)
            return false;
        if (_gearGrade == _charData.grade && _gearLv >= _userLv)
            return false;
        if (_gearGrade >= _charData.grade_max)
            return false;

        var maxLevel = DCTableManager.Instance.GetGearMaxLevel((EGrade)_gearGrade);
        if (_gearLv >= maxLevel)
            return false;

        return true;
    }
}
