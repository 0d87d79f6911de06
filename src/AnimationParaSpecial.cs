using System.Collections.Generic;

//***************************************************************************
//Manage 2-Type attack Ctrl [Five Type Attack And Toward Down Low]
//***************************************************************************

//Each attack contains this para list
public class AnimationParaSpecialSeparate:AnimationParaBase
{
	//attack type,things about effect and damage is bonded by attack type
	public AttackType attackType;
	
	//avoid direction
	public AvoidDir avoidDir;
	
	//attack dir;
	public FingerGestures.SwipeDirection attackDir;
	
	//effect - ai start frame
	public int aiEffectStartFrame;
	
	//effect - ai end frame
	public int aiEffectEndFrame;
	
	/// <summary>
	/// Frame of this part at which the hit is applied.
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
	
	/// <summary>
	/// Frame at which this part starts its sound.
	/// </summary>
	public int playAudioFrame;
}

/// <summary>
/// A special attack made of several separate parts held in attackList.
/// </summary>
public class AnimationParaSpecialAttack:AnimationParaBase
{
	//attack sum
	public int attackSum;
	
	/// <summary>
	/// Parts in play order; attackSum is kept beside it and is not synced with Count here.
	/// </summary>
	public List<AnimationParaSpecialSeparate> attackList;
	
	public AnimationParaSpecialAttack()
	{
		aniName=string.Empty;
		attackSum=0;
		
		attackList=new List<AnimationParaSpecialSeparate>();
	}	
}
