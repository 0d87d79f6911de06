/*
 * Reads the Configure/level resource into LevelUpInfo records, one per row from the third line on,
 * and stores each through GameDataSave keyed by its level. LevelSums counts the accepted rows and
 * is saved, followed by a completion call, after the last row. GetLevelUpInfo reads a stored
 * record back.
 */
using UnityEngine;

public class LevelUpInfo
{
    public int level;
    public int levelUpExp;
    public int rewardSum;
    public PriceType[] priceTypes;
    public int[] priceRewards;
}

public class LevelUpLoad : InfoLoadBase 
{
    public static int LevelSums = 0;

    public static void LoadLevelInfo()
    {
        LevelSums = 0;
        TextAsset text = Resources.Load("Configure/level") as TextAsset;
        string[] str = text.text.Split('\n');
        if (str.Length < 3)
        {
            return;
        }
        for (int i = 2; i < str.Length; i++)
        {
            LoadEveryLevelInfo(str[i]);
        }
        GameDataSave.SaveLevelSumNumber(LevelSums);
        GameDataSave.LoadLevelUpInfoOver();
    }

    static void LoadEveryLevelInfo(string levelStr)
    {
        string[] splitStr = levelStr.Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // Rows with fewer than three fields are skipped and are not counted.
        if (splitStr.Length < 3)
        {
            return;
        }
        LevelSums++;
        LevelUpInfo info = new LevelUpInfo();
        int index = 0;
        info.level = int.Parse(splitStr[index++]);
        info.levelUpExp = int.Parse(splitStr[index++]);
        info.rewardSum = int.Parse(splitStr[index++]);
        // When rewardSum is 0 or less, both arrays stay null and the loop below does not run.
        if (info.rewardSum > 0)
        {
            info.priceTypes = new PriceType[info.rewardSum];
            info.priceRewards = new int[info.rewardSum];
        }
        // Each reward is one field after the first three, parsed by ParsePrice. With rewardSum 2,
        // fields 3 and 4 fill slots 0 and 1.
        for (int i = 0; i < info.rewardSum; i++)
        {
            InfoLoadBase.ParsePrice(splitStr[index++], ref info.priceTypes[i], ref info.priceRewards[i]);
        }
        // The level is the key, registered once even if rows repeat it.
        if (!GameDataSave.LevelUpInfoIDs.Contains(info.level))
        {
            GameDataSave.LevelUpInfoIDs.Add(info.level);
        }
        GameDataSave.SaveLevelUpInfo(info);
    }

    public static LevelUpInfo GetLevelUpInfo(int currentLevel)
    {
        return GameDataSave.ReadLevelUpInfo(currentLevel);
    }
}
