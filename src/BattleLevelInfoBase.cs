/// <summary>
/// The battleLevel table's fields of one level, in column order; fields, since the loader parses
/// into them by ref.
/// </summary>
public class BattleLevelInfoBase
{
    public int ID;
    public string name;
    public int difficult;
    public int chapter;
    /// <summary>
    /// Holds a BattleLevelType code from the table: 1 Normal, 2 Boss, 3 Tutorial.
    /// </summary>
    public BattleLevelType levelType;
    public int scene_ID;
    public int pic_ID;
    public int enemy_ID;
    public int frontLevel;
    public int backLevels;
    /// <summary>
    /// Each reward from here on pairs a PriceType, whose codes 1-4 InfoLoadBase.ParsePrice reads,
    /// with its amount; the Lose fields form a second set of these pairs.
    /// </summary>
    public PriceType rewardCoinType;
    public int rewardCoins;
    public PriceType rewardCoinTypeLose;
    public int rewardCoinsLose;
    public PriceType rewardExpType;
    public int rewardExp;
    public PriceType rewardExpTypeLose;
    public int rewardExpLose;
    public PriceType reviceCostType;
    public int reviceCost;
    /// <summary>
    /// Each drop pairs a RewardType with an item ID; AssistCal.GetRewardType finds an ID's type
    /// from the loaded table that holds its row.
    /// </summary>
    public RewardType dropItemsType_FirstTime;
    public int dropItemsID_FirstTime;
    public int dropChance_FirstTime;
    public RewardType dropItemsType;
    public int dropItemsID;
    public int dropChance;
    public RewardType dropItemsType_Additional;
    public int dropItemsID_Additional;
    public RewardType rewardItemsType;
    public int rewardItemsID;
    public int rewardbetweentime;
}
