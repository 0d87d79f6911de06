/// <summary>The owned talents' effects that the fight switches on, with their values.</summary>
public class TalentAddPara
{
    /// <summary>
    /// Each flag ending in On comes before the values that go with it. A new instance starts with
    /// every flag false and every value zero, the C# defaults.
    /// </summary>
    public bool bleedOn;
    public float bleedProbability;
    public float bleedHurtRatio;
    public float bleedDurationTime;
    public bool angerOn;
    public float angerRecoverSpeed;
    public bool attackChargeOn;
    public int attackChargeNumber;
    /// <summary>
    /// This int sits under no On flag of its own.
    /// </summary>
    public int shieldPointsRecovery;
    public bool healthStealOn;
    public float healthStealProbability;
    public float healthStealRadio;
    public bool fearlessOn;
    public bool fearlessHasUsed;
    public float fearlessProbability;
    public float fearlessRatio;
    public bool moreCoinsOn;
    public float coinsAddRatio;
    public bool moreExpOn;
    public float expAddRatio;
    public bool advancedPoisonOn;
    public float potionRatio;
    public bool victoryHornOn;
    public float recoverBleedRatio;
}
