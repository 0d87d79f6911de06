//***************************************************************************
//combine,desen'y modify the para,so this class need to inherit from
//AnimationParaBase [aniType,aniName,animationKind]to AnimationParaNormalAttack
//
//***************************************************************************

//normmal attack,have no defend,and can't be differ to Overtime, Five Attack or Toward down low
public class AnimationParaNormalAttack:AnimationParaBase
{
	//attack type:Skillful Stroke,Actual Ability,Swifty Fight
	public AttackType attackType;
	
	/// <summary>
	/// Avoid direction tied to this attack.
	/// </summary>
	public AvoidDir avoidDir;
	
	//sword direction
	public FingerGestures.SwipeDirection swordDir;
	
	//effect - player start frame
	public int playerEffectStartFrame;
	
	//effect - player end frame
	public int playerEffectEndFrame;
	
	//effect - ai start frame
	public int aiEffectStartFrame;
	
	//effect - ai end frame
	public int aiEffectEndFrame;
	
	//player attack - player start frame
	public int playerAttackStartFrame;
	
	//player attack - player end frame
	public int playerAttackEndFrame;

	//player combine attack - player start frame
	public int playerCombineAttackStartFrame;
	
	//player combine attack - player end frame
	public int playerCombineAttackEndFrame;
	
	//play audio frame
	public int playAudioFrame;
	
	//player speed
	public int playerSpeed;
	
	//player attack hurt time
	public int playerAttackHurtTime;

	/// <summary>
	/// Frame of this clip at which the hit is applied.
	/// </summary>
	public int BeHurtFrame;
	
	//blockLeft start frame
	public int LeftDefendStartFrame;
	//blockLeft end frame
	public int LeftDefendEndFrame;
	//blockRight start frame
	public int RightDefendStartFrame;
	//blockRight end frame
	public int RightDefendEndFrame;	
	//blockUp start frame
	public int UpDefendStartFrame;
	//blockUp end frame
	public int UpDefendEndFrame;
	//blockDown start frame
	public int DownDefendStartFrame;
	//blockDown end frame
	public int DownDefendEndFrame;	
	
}
