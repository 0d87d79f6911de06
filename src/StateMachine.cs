/// <summary>
/// The state machine that drives an owner of type T through its fight states; MyControlePlayerData
/// holds one for the controlled player.
/// </summary>
public class StateMachine<T>
{
}
