/// <summary>Tuning values of the fight and of growth.</summary>
public class ParamLoader
{
    /// <summary>Caps a rare gem's grown stat can reach (MyGemInfo.IsReachTop).</summary>
    public static int MaxHp = 5000;
    public static int MaxDefense = 500;
    public static int MaxAttack = 500;

    /// <summary>What one talent point of each group adds.</summary>
    public static int hpPerSkill = 10;
    public static int attackPerSkill = 2;
    public static int defensePerSkill = 1;

    /// <summary>Chance of a powered counter after a successful defence; talents raise them.</summary>
    public static float SwordDefendSuccessAttackPowerPro = 0.2f;
    public static float ShieldDefendSuccessAttackPowerPro = 0.2f;
    public static float AvoidDefendSuccessAttackPowerPro = 0.2f;

    /// <summary>Speed of an attack slowed by a held touch, and what it adds a frame.</summary>
    public static float AttackSlowAniSpeed = 0.2f;
    public static float AttackSlowAniFinish = 0.05f;
}
