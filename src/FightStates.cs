/// <summary>
/// Sub-states of the controlled player's fight; MyControlePlayerData holds one of each. The fight
/// that moves through them is not part of these scripts.
/// </summary>
public static class MyControlPlayerStates
{
    public enum SheildParryStates { None, Parrying, ParrySuccess }

    public enum AvoidStates { None, Avoiding, AvoidSuccess }

    public enum OutburstStates { None, Outbursting }

    public enum AttackStates { None, Attacking }

    public enum MustKillStates { None, MustKilling }

    public enum FinishStates { None, Finishing }

    public enum BeinjuredStates { None, Beinjured }

    public enum WaitingTouchStates { None, Waiting }
}

public enum StalemateStates { None, Stalemate }

public enum GameFightingTransitionStates { None, Transition }
