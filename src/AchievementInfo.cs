/// <summary>One row of the achievement table; count is the progress it needs.</summary>
public class AchievementInfo
{
    public int ID;
    public string name;
    public int count;
    public PriceType rewardType;
    public int reward;
    public string describe;
}
