/// <summary>
/// Clip names: each name is both the clip on the character and the key of its row in the
/// animation tables.
/// </summary>
public enum animation_type
{
    Move_Stance, Walk_02, Avoid_Left, Avoid_Right, Block_Left, Block_Right, Block_Up, Block_Down,
    Attack_Left, Attack_Right, Attack_Up, Attack_Down, Attack_UpperLeft, Attack_LowerRight,
    Special_Five, Special_Down, Be_Hurt, Win, Lose,
}

public enum AnimationKind { Normal, Block, NormalAttack, SpecialAttack, CombineAttack }

public enum AttackType { sword, shield, foot, head }

public enum AvoidDir { Right, Left, Double, NoWay }
