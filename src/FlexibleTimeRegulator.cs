/// <summary>A timer of the fight's states, created by MyControlePlayerData.</summary>
public class FlexibleTimeRegulator
{
}
