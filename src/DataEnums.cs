/// <summary>
/// Codes of the data tables. Price codes 1-4 are parsed by InfoLoadBase.ParsePrice; Free is the
/// default of a gem socket.
/// </summary>
public enum PriceType { Free = 0, None, Gold, Diamond, Exp, SP }

public enum RewardType { Null = 0, Potion, Gem, Weapon, Diamond, Coins, Exp, SP }

public enum WeaponType { Sword, Shield, Helmet, Armor, Gem, Potion }

/// <summary>Values 1-5 are the gem table's type codes, which WeaponLoad casts from ints.</summary>
public enum GemType { None = 0, Warrior, Guard, Life, Crit, Avoid }

public enum GemLevel { LowLevel = 1, MiddleLevel, HighLevel, Sovereign, RareGem }

/// <summary>The prop table's potion type codes.</summary>
public enum PotionType { Health = 1, Anger, Shield }

/// <summary>The talent table's type codes.</summary>
public enum TalentType
{
    Attack_Reinforcement = 1, Crit_Reinforcement, Bleed, More_Thumps, More_Anger, Shield_Charge,
    Defense_Reinforcement, Health_Reinforcement, Health_Steal, Avoid_Crit, Fearless, Shield_Reinforcement,
    More_Coins, More_Exp, Advanced_Poison, Victory_Horn, Demolition_Gem,
}

/// <summary>Talent slot groups in slot order: slots 0-5, 6-11, 12-17.</summary>
public enum TalentKind { Health = 0, Attack, Defense }

/// <summary>The dailyTask table's type codes.</summary>
public enum DialyTaskType
{
    KillEnemy = 1, GemEquip, GemFusion, ShieldDefendSuccess, SwordDefendSuccess, AvoidSuccess, UsePotion,
    UseMustKill, EarnThreeStars,
}

/// <summary>The battleLevel table's level type codes.</summary>
public enum BattleLevelType { Normal = 1, Boss, Tutorial }

public enum SystemPerformance { low, low_middle, middle, High }

public enum ScreenSize { SIZE_MINI, SIZE_SMALL, SIZE_MIDDLE, SIZE_LARGE, SIZE_VERY_LARGE }
