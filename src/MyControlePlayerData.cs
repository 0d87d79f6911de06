using UnityEngine;


/// <summary>
/// Holds one controlled player's combat state: sub-state values, timers and flags that the state
/// machine reads and writes.
/// </summary>
public class MyControlePlayerData
{
	//state machine
	public StateMachine<MyControlPlayer> m_pStateMachine;
	
	//control palyer
	public Player controlPlayer;

	//record the parry stages when parry 
	public MyControlPlayerStates.SheildParryStates m_sCurrentSheildParryState;

	//control the time just for the state of parrying
	public FlexibleTimeRegulator m_TimeRegualor1;
	
	//control the time just for the state of parrying
	public FlexibleTimeRegulator m_TimeRegualor2;
	
	//time interval to be beinjured
	public FlexibleTimeRegulator m_TimeBeHurt;
	
	//time interval that treated as to the fail waiting time
	public FlexibleTimeRegulator m_TimeWaitingTime;

	//time interval that stay at this animation as long as user touch and hold down
	public FlexibleRealTimeRegulator m_TimeSlowAttack;
	
	//the current avoid state
	public MyControlPlayerStates.AvoidStates m_sCurrentAvoidStates;

	//outburst state
	public MyControlPlayerStates.OutburstStates currentOutburstStates;

	//stalemate state
	public StalemateStates currentStalemateStates;
	
	//currrent Attacking state
	public MyControlPlayerStates.AttackStates currentAttackStates;
	
	//must kill state
	public MyControlPlayerStates.MustKillStates currentMustKillStates;
	
	//game - fighting - transition states
	public GameFightingTransitionStates currentTransitionState;
	
	//the current finish state
	public MyControlPlayerStates.FinishStates currentFinishStates;
	
	//the current beinjured state
	public MyControlPlayerStates.BeinjuredStates currentBeinjuredStates;
	
	//the current waiting touch state
	public MyControlPlayerStates.WaitingTouchStates currentWaitingStates;
	
	//overtime other para
	public OvertimePara m_dOvertimePara;
	
	//current attack dir player[receive the attack from finger gesture]
	public FingerGestures.SwipeDirection currentAttackDir;
	
	//current animation type
	public animation_type currentAnimationType;
	
	//flag about whether the normal attack is boosting by push and hold down
	public bool isContinueAttack;
	
	//the animation speed when slow down
	public float CurrentAttackAniSpeed= ParamLoader.AttackSlowAniSpeed;
	
	//the animation add by speed when slow down
	public float CurrentAttackAniFinish = ParamLoader.AttackSlowAniFinish;
	
	//the flag to applicate the pool clear just one time when play animation
	public bool hasClearPool;
	
	//flag about whether player has played audio[play -> idle]
	public bool hasPlayAudio;
	
	//time the player has played audio before idle
	public float playAudioTime;
	
	//the name of audio played static
	public AudioName playAudioName;
	
	//temporary number flags1
	public int tempNumberFlags;
    
    //temporary number flags1
	public int tempNumberFlags1;
    
    //for outburst list index
    public int outburstListIndex=0;
    //for outburst index 
    public int outburstIndex=0;
    
    
    //the flag to judge whether the player is voiding the left slash
    public bool isVoidLeft=false;
    
    //flag to sword defend success
    public bool isSwordDefendSuccess=false;
    
    //can react outburst flag
    public bool CanReactOutburst=false;
    
    //sword defend success ani type
    public animation_type swordDefendSuccessAniType;
    
    /// <summary>
    /// Creates the timers and overtime data up front so states can use them without null checks.
    /// The state machine, player and enum states are left for the caller to set.
    /// </summary>
    public MyControlePlayerData()
    {
        m_TimeRegualor1=new FlexibleTimeRegulator();
		m_TimeRegualor2=new FlexibleTimeRegulator();
		m_TimeBeHurt=new FlexibleTimeRegulator();
		m_TimeWaitingTime=new FlexibleTimeRegulator();
		// Slow attack uses the real-time regulator, unlike the other four timers.
		m_TimeSlowAttack=new FlexibleRealTimeRegulator();		 

		//overtime para
		m_dOvertimePara=new OvertimePara();		 
    }
}
