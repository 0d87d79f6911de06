/// <summary>The controlled player whose fight states MyControlePlayerData keeps.</summary>
public class MyControlPlayer
{
}
