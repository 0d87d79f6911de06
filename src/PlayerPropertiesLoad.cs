/*
 * Defines the player and enemy property types and loads their starting values from text resources
 * into GameDataSave. LoadPlayerInitInfo turns each initialise row into a MyPlayerProperties and
 * saves it. It then marks the starting armor, helmet, shield and sword as owned, both in the saved
 * owned flags and in the WeaponLoad catalog, and creates the player's own copy of each piece.
 * LoadAIInitInfo stores each enemy row as JSON keyed by its ID, which GetAIInfo reads back.
 * UpdatePlayerInitInfoVersion refreshes only the tuning fields of a saved player.
 * AddWeaponAndTalentProperties adds talent counts, equipment stats and unlocked gem stats onto a
 * PlayerProperties.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fields shared by the player and the enemies; each loader fills them from its own column order.
/// </summary>
public class PropertiesBase
{
    public bool isAI;
    public int ID;
    public int level;
    public string name;
    public int weaponID;
    public int helmetID;
    public int shieldID;
    public int armorID;
    public int hp;
    public int attack;
    public int crit;
}

public class MyPlayerProperties : PropertiesBase
{
    public int defense;
    public int exp;
    public int defensePerShield;
    public int avoidBleed;
    public float avoidRecoverTime;
    public float threeAttackMultiple;
    public float mustKillMultiple;
    public float mustKillRecoverTime;
    public float mustKillShieldDefendSuccessReback;
    public float mustKillSwordDefendSuccessReback;
    public float mustKillAttackReback;
    public float outburstMultiple;
    public float scrapMultiple;
    public float swordDefendSuccessAttackPowerPro;
    public float swordDefendSuccessStalementPro;
    public float shieldDefendSuccessAttackPowerPro;
    public float avoidDefendSuccessAttackPowerPro;
    public int revivalDiamond;

    /// <summary>
    /// Copies only the fields from defensePerShield through revivalDiamond. ID, level, hp, attack,
    /// crit, defense, exp, name and the equipment IDs keep their current values.
    /// </summary>
    public void UpdateVersionMyPlayerProperties(MyPlayerProperties myPlayerProperties)
    {
        defensePerShield = myPlayerProperties.defensePerShield;
        avoidBleed = myPlayerProperties.avoidBleed;
        avoidRecoverTime = myPlayerProperties.avoidRecoverTime;
        threeAttackMultiple = myPlayerProperties.threeAttackMultiple;
        mustKillMultiple = myPlayerProperties.mustKillMultiple;
        mustKillRecoverTime = myPlayerProperties.mustKillRecoverTime;
        mustKillShieldDefendSuccessReback = myPlayerProperties.mustKillShieldDefendSuccessReback;
        mustKillSwordDefendSuccessReback = myPlayerProperties.mustKillSwordDefendSuccessReback;
        mustKillAttackReback = myPlayerProperties.mustKillAttackReback;
        outburstMultiple = myPlayerProperties.outburstMultiple;
        scrapMultiple = myPlayerProperties.scrapMultiple;
        swordDefendSuccessAttackPowerPro = myPlayerProperties.swordDefendSuccessAttackPowerPro;
        swordDefendSuccessStalementPro = myPlayerProperties.swordDefendSuccessStalementPro;
        shieldDefendSuccessAttackPowerPro = myPlayerProperties.shieldDefendSuccessAttackPowerPro;
        avoidDefendSuccessAttackPowerPro = myPlayerProperties.avoidDefendSuccessAttackPowerPro;
        revivalDiamond = myPlayerProperties.revivalDiamond;
    }
}

/// <summary>
/// Enemy settings, saved and read back whole as JSON through LitJson.
/// </summary>
public class AIPlayerProperties : PropertiesBase
{
    public float rate;
    public int attackSumNumber;
    public float dizzy_time;
    public float atk_wait_time;
    public int atk_type_number;
    /// <summary>
    /// atk_type_kind and atk_type_diff are parallel lists: entry i of each comes from the same
    /// attack token.
    /// </summary>
    public List<AnimationKind> atk_type_kind;
    public List<int> atk_type_diff;

    /// <summary>
    /// These twelve values are read from the last twelve columns, in the order listed.
    /// </summary>
    public int Sword_R;
    public int Sword_G;
    public int Sword_B;
    public int Shield_R;
    public int Shield_G;
    public int Shield_B;
    public int Helmet_R;
    public int Helmet_G;
    public int Helmet_B;
    public int Armor_R;
    public int Armor_G;
    public int Armor_B;

    /// <summary>
    /// The lists are created here so that parsing can add to them directly; they start empty, and
    /// atk_type_number starts at 0.
    /// </summary>
    public AIPlayerProperties()
    {
        atk_type_number = 0;
        atk_type_kind = new List<AnimationKind>();
        atk_type_diff = new List<int>();
    }
}

/// <summary>
/// Running totals of equipment and gem bonuses. crit and avoid hold values already divided by 100.
/// </summary>
public class TempPlayerProAdd
{
    public int attack;
    public int defense;
    public int hp;
    public float avoid;
    public float crit;
}

public class PlayerPropertiesLoad : InfoLoadBase
{


    public static void LoadPlayerInitInfo()
    {
        TextAsset text = Resources.Load("Configure/initialise") as TextAsset;
        string[] str = text.text.Split('\n');
        // With fewer than three lines it logs and returns before LoadPlayerInfoOver is called.
        if (str.Length < 3)
        {
            Debug.Log("LoadPlayerInitInfo error!");
            return;
        }
        for (int i = 2; i < str.Length; i++)
        {
            LoadEveryPlayerInitInfo(str[i]);
        }
        GameDataSave.LoadPlayerInfoOver();
    }

    static void LoadEveryPlayerInitInfo(string str)
    {
        string[] splitStr = str.Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // A row with no fields, such as a blank line, is skipped.
        if (splitStr.Length < 1)
        {
            return;
        }
        // Each row also rewrites every slot of all four owned-flag sets below, so with several
        // rows the flags end up as the last row sets them.
        MyPlayerProperties info = GetEveryPlayerInitInfo(ref splitStr);
        GameDataSave.SavePlayerInfo(info);

        // The ID list and count are read before the loop, which compares each entry with the
        // player's starting armorID.
        GameDataSave.ReadArmorIDs();
        int num = GameDataSave.ReadArmorNumber();
        for (int i = 0; i < num; i++)
        {
            // On a match, the slot is marked owned, the catalog entry is marked owned and written
            // back through WeaponLoad, and AddAchievementOwnedWeapon is called. Every other slot
            // is set to not owned.
            if (info.armorID == GameDataSave.ArmorIDs[i])
            {
                GameDataSave.ArmorOwned[i] = true;
                WeaponInfo weapInfo = WeaponLoad.GetWeapInfo(info.armorID);
                weapInfo.isOwned = true;
                WeaponLoad.SetWeapInfo(weapInfo);
                GameDataSave.AddAchievementOwnedWeapon();
            }
            else
            {
                GameDataSave.ArmorOwned[i] = false;
            }
        }
        GameDataSave.SaveArmorOwned();

        // Helmets, shields and swords repeat the same pattern with their own lists. The sword list
        // is matched against weaponID.
        GameDataSave.ReadHelmetIDs();
        num = GameDataSave.ReadHelmetNumber();
        for (int i = 0; i < num; i++)
        {
            if (info.helmetID == GameDataSave.HelmetIDs[i])
            {
                GameDataSave.HelmetOwned[i] = true;
                WeaponInfo weapInfo = WeaponLoad.GetWeapInfo(info.helmetID);
                weapInfo.isOwned = true;
                WeaponLoad.SetWeapInfo(weapInfo);
                GameDataSave.AddAchievementOwnedWeapon();
            }
            else
            {
                GameDataSave.HelmetOwned[i] = false;
            }
        }
        GameDataSave.SaveHelmetOwned();

        GameDataSave.ReadShieldIDs();
        num = GameDataSave.ReadShieldNumber();
        for (int i = 0; i < num; i++)
        {
            if (info.shieldID == GameDataSave.ShieldIDs[i])
            {
                GameDataSave.ShieldOwned[i] = true;
                WeaponInfo weapInfo = WeaponLoad.GetWeapInfo(info.shieldID);
                weapInfo.isOwned = true;
                WeaponLoad.SetWeapInfo(weapInfo);
                GameDataSave.AddAchievementOwnedWeapon();
            }
            else
            {
                GameDataSave.ShieldOwned[i] = false;
            }
        }
        GameDataSave.SaveShieldOwned();

        GameDataSave.ReadSwordIDs();
        num = GameDataSave.ReadSwordNumber();
        for (int i = 0; i < num; i++)
        {
            if (info.weaponID == GameDataSave.SwordIDs[i])
            {
                GameDataSave.SwordOwned[i] = true;
                WeaponInfo weapInfo = WeaponLoad.GetWeapInfo(info.weaponID);
                weapInfo.isOwned = true;
                WeaponLoad.SetWeapInfo(weapInfo);
                GameDataSave.AddAchievementOwnedWeapon();
            }
            else
            {
                GameDataSave.SwordOwned[i] = false;
            }
        }
        GameDataSave.SaveSwordOwned();


        // After the owned flags are saved, each starting piece gets a MyWeaponInfo built from its
        // catalog entry.
        SetAndSavePlayerWeapon(info.armorID);
        SetAndSavePlayerWeapon(info.helmetID);
        SetAndSavePlayerWeapon(info.shieldID);
        SetAndSavePlayerWeapon(info.weaponID);
    }

    /// <summary>
    /// Reads 27 columns in this fixed order, and a shorter row throws IndexOutOfRangeException.
    /// Equipment IDs come as weapon, helmet, shield, armor, unlike the enemy table's weapon,
    /// shield, helmet, armor.
    /// </summary>
    static MyPlayerProperties GetEveryPlayerInitInfo(ref string[] splitStr)
    {
        MyPlayerProperties properties = new MyPlayerProperties();
        int index = 0;
        properties.ID = int.Parse(splitStr[index++]);
        properties.level = int.Parse(splitStr[index++]);
        properties.hp = int.Parse(splitStr[index++]);
        properties.defense = int.Parse(splitStr[index++]);
        properties.attack = int.Parse(splitStr[index++]);
        properties.crit = int.Parse(splitStr[index++]);
        properties.exp = int.Parse(splitStr[index++]);
        properties.weaponID = int.Parse(splitStr[index++]);
        properties.helmetID = int.Parse(splitStr[index++]);
        properties.shieldID = int.Parse(splitStr[index++]);
        properties.armorID = int.Parse(splitStr[index++]);
        properties.defensePerShield = int.Parse(splitStr[index++]);
        properties.avoidBleed = int.Parse(splitStr[index++]);
        properties.avoidRecoverTime = float.Parse(splitStr[index++]);
        properties.threeAttackMultiple = float.Parse(splitStr[index++]);
        properties.mustKillMultiple = float.Parse(splitStr[index++]);
        properties.mustKillRecoverTime = float.Parse(splitStr[index++]);
        properties.mustKillShieldDefendSuccessReback = float.Parse(splitStr[index++]);
        properties.mustKillSwordDefendSuccessReback = float.Parse(splitStr[index++]);
        properties.mustKillAttackReback = float.Parse(splitStr[index++]);
        properties.outburstMultiple = float.Parse(splitStr[index++]);
        properties.scrapMultiple = float.Parse(splitStr[index++]);
        properties.swordDefendSuccessAttackPowerPro = float.Parse(splitStr[index++]);
        properties.swordDefendSuccessStalementPro = float.Parse(splitStr[index++]);
        properties.shieldDefendSuccessAttackPowerPro = float.Parse(splitStr[index++]);
        properties.avoidDefendSuccessAttackPowerPro = float.Parse(splitStr[index++]);
        properties.revivalDiamond = int.Parse(splitStr[index++]);
        return properties;
    }

    /// <summary>
    /// Builds the player's own record from the catalog entry for this ID. GetWeaponAndGemsAdd later
    /// reads these records back by ID.
    /// </summary>
    static void SetAndSavePlayerWeapon(int ID)
    {
        WeaponInfo weaponInfo = WeaponLoad.GetWeapInfo(ID);
        MyWeaponInfo myWeapon = new MyWeaponInfo(weaponInfo);
        WeaponLoad.SetMyWeaponInfo(myWeapon);
    }

    public static MyPlayerProperties GetPlayerInfo()
    {
        return GameDataSave.ReadPlayerInfo();
    }

    public static void SetPlayerInfo(MyPlayerProperties myProperties)
    {
        GameDataSave.SavePlayerInfo(myProperties);
    }

    public static void LoadAIInitInfo()
    {
        // Each line from the third on is one enemy. Unlike the player loader, this one makes no
        // completion call.
        TextAsset text = Resources.Load("Configure/enemy") as TextAsset;
        string[] str = text.text.Split('\n');
        if (str.Length < 3)
        {
            Debug.Log("LoadAIInitInfo error!");
            return;
        }
        for (int i = 2; i < str.Length; i++)
        {
            LoadEveryAIInitInfo(str[i]);
        }
    }
    static void LoadEveryAIInitInfo(string str)
    {
        // Splitting without space lets the name and the attack-type column contain spaces.
        string[] splitStr = str.Split(splitWithComma, System.StringSplitOptions.RemoveEmptyEntries);
        // Blank rows are skipped; a non-empty row with too few columns throws when a missing
        // column is read.
        if (splitStr.Length < 1)
        {
            return;
        }
        int index = 0;
        AIPlayerProperties aiProperties = new AIPlayerProperties();
        aiProperties.ID = int.Parse(splitStr[index++]);
        aiProperties.name = splitStr[index++];
        aiProperties.level = int.Parse(splitStr[index++]);
        aiProperties.weaponID = int.Parse(splitStr[index++]);
        aiProperties.shieldID = int.Parse(splitStr[index++]);
        aiProperties.helmetID = int.Parse(splitStr[index++]);
        aiProperties.armorID = int.Parse(splitStr[index++]);
        aiProperties.rate = float.Parse(splitStr[index++]);
        aiProperties.hp = int.Parse(splitStr[index++]);
        aiProperties.attack = int.Parse(splitStr[index++]);
        aiProperties.crit = int.Parse(splitStr[index++]);
        aiProperties.dizzy_time = float.Parse(splitStr[index++]);
        aiProperties.atk_wait_time = float.Parse(splitStr[index++]);
        aiProperties.attackSumNumber = int.Parse(splitStr[index++]);
        // atk_type_number caps how many tokens are read from the next column, and the loop also
        // stops at the number of tokens actually present.
        aiProperties.atk_type_number = int.Parse(splitStr[index++]);
        // This column is split again with splitChar, so "KindA_1 KindB_3" becomes two tokens, each
        // passed to ParaseAttackTypeDifficulty.
        string[] typeStr = splitStr[index++].Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < aiProperties.atk_type_number && i < typeStr.Length; i++)
        {
            ParaseAttackTypeDifficulty(ref aiProperties.atk_type_kind, ref aiProperties.atk_type_diff, typeStr[i]);
        }
        aiProperties.Sword_R = int.Parse(splitStr[index++]);
        aiProperties.Sword_G = int.Parse(splitStr[index++]);
        aiProperties.Sword_B = int.Parse(splitStr[index++]);
        aiProperties.Shield_R = int.Parse(splitStr[index++]);
        aiProperties.Shield_G = int.Parse(splitStr[index++]);
        aiProperties.Shield_B = int.Parse(splitStr[index++]);
        aiProperties.Helmet_R = int.Parse(splitStr[index++]);
        aiProperties.Helmet_G = int.Parse(splitStr[index++]);
        aiProperties.Helmet_B = int.Parse(splitStr[index++]);
        aiProperties.Armor_R = int.Parse(splitStr[index++]);
        aiProperties.Armor_G = int.Parse(splitStr[index++]);
        aiProperties.Armor_B = int.Parse(splitStr[index++]);
        // The whole object is serialized with LitJson and stored under its ID.
        GameDataSave.SaveAIInfo(aiProperties.ID, LitJson.JsonMapper.ToJson(aiProperties));
    }

    static AIPlayerProperties GetAIInfo(int ID)
    {
        string str = GameDataSave.ReadAIInfo(ID);
        return LitJson.JsonMapper.ToObject<AIPlayerProperties>(str);
    }

    public static AIPlayerProperties GetCurrentAIInfo()
    {
        // Looks up the enemy whose ID GameDataSave holds as current.
        return GetAIInfo(GameDataSave.ReadAICurrentID()); 
    }

    public static void UpdatePlayerInitInfoVersion()
    {
        TextAsset text = Resources.Load("Configure/initialise") as TextAsset;
        string[] str = text.text.Split('\n');
        if (str.Length < 3)
        {
            Debug.Log("LoadPlayerInitInfo error!");
            return;
        }
        for (int i = 2; i < str.Length; i++)
        {
            string[] splitStr = str[i].Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
            // Unlike the full load, a blank row ends the whole update instead of being skipped.
            if (splitStr.Length < 1)
            {
                return;
            }
            MyPlayerProperties info = GetEveryPlayerInitInfo(ref splitStr);
            MyPlayerProperties existInfo = GetPlayerInfo();
            if (existInfo == null)
            {
                // With no saved player, the parsed row is saved as is and the method returns after
                // this first row.
                SetPlayerInfo(info);
                return;
            }
            else
            {
                // Only the tuning fields are copied onto the saved player before it is saved back.
                existInfo.UpdateVersionMyPlayerProperties(info);
                SetPlayerInfo(existInfo);
            }
        }
    }

    public static void AddWeaponAndTalentProperties(PlayerProperties playerPro, MyPlayerProperties myPlayerPro)
    {
        // TalentCurrentSkillsNum is read here, before the loop below indexes it.
        GameDataSave.ReadTalentCurrentSkillsNum();
        GameDataSave.ReadTalentOwned();
        GameDataSave.ReadTalentIDs();
        int healthSum = 0;
        int attackSum = 0;
        int defenseSum = 0;
        // i / 6 splits the 18 slots into three blocks of six (0–5, 6–11 and 12–17), each cast to
        // TalentKind. Each block's counts add to the total its case names, and a value with no
        // case adds nothing.
        for (int i = 0; i < 18; i++)
        {
            switch ((TalentKind)(i / 6))
            {
                case TalentKind.Health:
                    healthSum += GameDataSave.TalentCurrentSkillsNum[i];
                    break;
                case TalentKind.Attack:
                    attackSum += GameDataSave.TalentCurrentSkillsNum[i];
                    break;
                case TalentKind.Defense:
                    defenseSum += GameDataSave.TalentCurrentSkillsNum[i];
                    break;
            }
        }
        // Totals scale by ParamLoader's per-skill amounts. A health total of 4 with, say,
        // hpPerSkill of 10 adds 40 to BloodMax.
        playerPro.BloodMax += healthSum * ParamLoader.hpPerSkill;
        playerPro.attackNormalHurt += attackSum * ParamLoader.attackPerSkill;
        playerPro.ShieldNumber += defenseSum * ParamLoader.defensePerSkill;
        // Equipment and gem bonuses are added after the talent bonuses; crit and avoid come only
        // from them.
        TempPlayerProAdd weaponAdd = GetWeaponAndGemsAdd( myPlayerPro);
        playerPro.attackNormalHurt += weaponAdd.attack;
        playerPro.ShieldNumber += weaponAdd.defense;
        playerPro.BloodMax += weaponAdd.hp;
        playerPro.crit += weaponAdd.crit;
        playerPro.avoid += weaponAdd.avoid;
    }

    public static TempPlayerProAdd GetWeaponAndGemsAdd( MyPlayerProperties myPlayerPro)
    {
        TempPlayerProAdd returnInfo = new TempPlayerProAdd();
        // The order is weapon, shield, helmet, armor, and each ID is looked up among the player's
        // own equipment records.
        int[] IDList = new int[4];
        IDList[0] = myPlayerPro.weaponID;
        IDList[1] = myPlayerPro.shieldID;
        IDList[2] = myPlayerPro.helmetID;
        IDList[3] = myPlayerPro.armorID;
        for (int i = 0; i < 4; i++)
        {
            MyWeaponInfo everyMyWeaponInfo = WeaponLoad.GetMyWeaponInfo(IDList[i]);
            AddWeaponProperties(ref returnInfo, everyMyWeaponInfo);
        }

        return returnInfo;
    }

    private static void AddWeaponProperties(ref TempPlayerProAdd tempAdd, MyWeaponInfo weaponInfo)
    {
        // Only positive stats are added, so a zero or negative value never lowers the totals.
        if (weaponInfo.attack > 0)
        {
            tempAdd.attack += weaponInfo.attack;
        }
        if (weaponInfo.defense > 0)
        {
            tempAdd.defense += weaponInfo.defense;
        }
        if (weaponInfo.hp > 0)
        {
            tempAdd.hp += weaponInfo.hp;
        }
        if (weaponInfo.crit > 0)
        {
            // crit and avoid are divided by 100f, so a crit of 15 adds 0.15.
            tempAdd.crit += weaponInfo.crit / 100f;
        }
        if (weaponInfo.avoid > 0)
        {
            tempAdd.avoid += weaponInfo.avoid / 100f;
        }

        // A gem socket counts only when it is unlocked and holds an ID above 0; that gem's stats
        // go into the same totals.
        if (weaponInfo.hasUnLocked1 && weaponInfo.GemID1 > 0)
        {
            AddWeaponProperties(ref tempAdd, GemInfoLoad.GetGemInfo(weaponInfo.GemID1));
        }
        if (weaponInfo.hasUnLocked2 && weaponInfo.GemID2 > 0)
        {
            AddWeaponProperties(ref tempAdd, GemInfoLoad.GetGemInfo(weaponInfo.GemID2));
        }
        if (weaponInfo.hasUnLocked3 && weaponInfo.GemID3 > 0)
        {
            AddWeaponProperties(ref tempAdd, GemInfoLoad.GetGemInfo(weaponInfo.GemID3));
        }
    }
    private static void AddWeaponProperties(ref TempPlayerProAdd tempAdd, GemInfo gemInfo)
    {
        // RareGem entries add only their current attack, defense and hp. Other levels add the base
        // fields, with crit and avoid divided by 100.
        switch (gemInfo.gemLevel)
        {
            case GemLevel.RareGem:
                // This cast requires a RareGem to be a MyGemInfo instance; any other object throws
                // InvalidCastException.
                MyGemInfo info = (MyGemInfo)gemInfo;
                if (info.currentAttack > 0)
                {
                    tempAdd.attack += info.currentAttack;
                }
                if (info.currentDefense > 0)
                {
                    tempAdd.defense += info.currentDefense;
                }
                if (info.currentHp > 0)
                {
                    tempAdd.hp += info.currentHp;
                }
                break;
            default:
                 if (gemInfo.attack > 0)
                 {
                     tempAdd.attack += gemInfo.attack;
                 }
                 if (gemInfo.defense > 0)
                 {
                     tempAdd.defense += gemInfo.defense;
                 }
                 if (gemInfo.hp > 0)
                 {
                     tempAdd.hp += gemInfo.hp;
                 }
                 if (gemInfo.crit > 0)
                 {
                     tempAdd.crit += gemInfo.crit / 100f;
                 }
                 if (gemInfo.avoid > 0)
                 {
                     tempAdd.avoid += gemInfo.avoid / 100f;
                 }
                 break;
        }
    }
}
