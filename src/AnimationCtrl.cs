using UnityEngine;



/// <summary>
/// Plays clips on charactorHolder by using the animation_type name as the clip name, and remembers
/// the last type played.
/// </summary>
public class AnimationCtrl : MonoBehaviour {

	//player body
	public GameObject charactorHolder;
	
	//current animation type
	private animation_type currentAnimationType=animation_type.Move_Stance;
	
	//current animation name
	public string currentAnimationStr=string.Empty;
	
	public float walkSpeed=1.0f;
	
	#region for animation play

	//play animation
	public void PlayAnimation(float speed,animation_type animationType)
	{
		// Crossfades over 0.2 seconds by default.
		PlayAnimationFinal(speed,0.2f,animationType);
	}
	
	//play animation with cross fade time
	public void PlayAnimation(float speed,float crossFadeTime,animation_type animationType)
	{
		PlayAnimationFinal(speed,crossFadeTime,animationType);
	}
	
	//play animation and stop before animation
	public void PlayAnimationEnforce(float speed,animation_type animationType)
	{
		// Stop first, so the crossfade starts from no playing clip and not from the pose of the
		// previous one.
		this.charactorHolder.animation.Stop();
		
		PlayAnimationFinal(speed,0.2f,animationType);		
	}
	
	/// <summary>
	/// Every play goes through here. A clip whose name matches no animation_type is never played.
	/// </summary>
	private void PlayAnimationFinal(float speed,float crossFadeTime,animation_type animationType)
	{
		string animationStr=animationType.ToString();
		
		charactorHolder.animation[animationStr].speed=speed;
		
		// A negative speed plays backward, so the clip is started from its end; from time 0 it
		// would end at once.
		if(speed<0)
		{
			charactorHolder.animation[animationStr].time=charactorHolder.animation[animationStr].clip.length;
		}
		
		currentAnimationType=animationType;
		currentAnimationStr=animationStr;
		
		// StopAll stops the other clips, so only one clip is active at a time.
		charactorHolder.animation.CrossFade(animationStr, crossFadeTime,PlayMode.StopAll);
	}
	

	//is animation finished 95% or so,just for attack animation
	public bool IsCurrentAttackAnimationFinish()
	{
		return IsCurrentAttackAnimationFinish(0.95f);
	}
	
	//judge whether current is attack animation
	public bool IsPlayAttackAnimation()
	{
		// A type with no settings entry is no attack.
		AnimationParaBase aniPara;
		AnimationManager.animationList.TryGetValue(currentAnimationType.ToString(),out aniPara);
		
		if(aniPara==null || (aniPara.animationKind!=AnimationKind.NormalAttack && aniPara.animationKind!=AnimationKind.SpecialAttack && aniPara.animationKind!=AnimationKind.CombineAttack))
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	
	public bool IsCurrentAttackAnimationFinish(float time)
	{
		bool isAttackAni=IsPlayAttackAnimation();
		// Anything that is not an attack, or not playing, counts as finished, so callers waiting
		// on it never block.
		if(isAttackAni && charactorHolder.animation.isPlaying && charactorHolder.animation[currentAnimationStr]!=null)
		{
			// With the 0.95 default, a 2 second clip counts as finished after 1.9 seconds.
			return (charactorHolder.animation[currentAnimationStr].normalizedTime>time)?(true):(false);
		}
		else
		{
			return true;
		}
	}

	//is animation finished 95% or so
	public bool IsAnimationFinish(float time)
	{
		return IsAnimationFinish(currentAnimationType,time);
	}
	
	//is animation finished 95% or so
	public bool IsAnimationFinish()
	{
		return IsAnimationFinish(currentAnimationType,0.95f);
	}
	
	//is animation finished 95% or so
	public bool IsAnimationFinish(animation_type animationType)
	{
		return IsAnimationFinish(animationType,0.95f);
	}
	
	//is animation finished 95% or so
	public bool IsAnimationFinish(animation_type animationType, float time)
	{
		// Once another animation has replaced the one asked about, the one asked about counts as
		// finished.
		if(currentAnimationType != animationType)
		{
			return true;
		}

		// isPlaying is true if any clip is playing, not only the current one.
		if(charactorHolder.animation.isPlaying && charactorHolder.animation[currentAnimationStr]!=null)
		{
			return (charactorHolder.animation[currentAnimationStr].normalizedTime>time)?(true):(false);
		}
		else
		{
			return true;
		}
	}

	//is animation played back below the given normalized time
	public bool IsAnimationFinishBack(animation_type animationType, float time)
	{
		// Intended for backward playback: finished when normalizedTime drops below the limit, such
		// as 0.05 for a reversed clip.
		if(currentAnimationType != animationType)
		{
			return true;
		}

		if(charactorHolder.animation.isPlaying && charactorHolder.animation[currentAnimationStr]!=null)
		{
			return (charactorHolder.animation[currentAnimationStr].normalizedTime<time)?(true):(false);
		}
		else
		{
			return true;
		}
	}
	
	
	//get current animation speed : >0 normal,<0 back,==0 stop
	public float GetCurrentAnimationSpeed()
	{
		return charactorHolder.animation[currentAnimationStr].speed;
	}

	//set current animation speed : >0 normal,<0 back,==0 stop
	public void SetCurrentAnimationSpeed(float speed)
	{
		charactorHolder.animation[currentAnimationStr].speed=speed;
	}
	
	
	//set normalized time of current animation[play status,0->1]
	public void SetCurrentAnimationNormalizedTime(float normalizeTime)
	{
		// The clip is looked up by name first, so a name with no matching state is ignored.
		if(charactorHolder.animation[currentAnimationStr]!=null)
		{
			charactorHolder.animation[currentAnimationStr].normalizedTime=normalizeTime;
		}
	}
	
	//get normalized time of current animation[play status,0->1]
	public float GetCurrentAnimationNormalizedTime()
	{
		if(charactorHolder.animation[currentAnimationStr]!=null)
		{
			return charactorHolder.animation[currentAnimationStr].normalizedTime;
		}
		else
		{
			return 0f;
		}
	}
	
	//get length time of current animation
	public float GetCurrentAnimationLengthTime()
	{
		if(charactorHolder.animation[currentAnimationStr]!=null)
		{
			return charactorHolder.animation[currentAnimationStr].length;
		}
		else
		{
			return 0f;
		}
	}

	//get length time of the given animation
	public float GetAnimationTime(animation_type animationType)
	{
		if(charactorHolder.animation[animationType.ToString()]!=null)
		{
            return charactorHolder.animation[animationType.ToString()].length;
		}
		else
		{
			return 0f;
		}
	}
	
	public animation_type GetCurrentAnimationType()
	{
		return currentAnimationType;
	}
	
	public AnimationClip GetAnimationClip(animation_type aniName)
	{
		return charactorHolder.animation.GetClip(aniName.ToString());
	}
	

	//get animation para by current running animaton type
	public AnimationParaBase GetCurrentAnimationPara()
	{
		// Throws KeyNotFoundException when the current name has no entry.
		return AnimationManager.animationList[currentAnimationStr];
	}
	
	//get animation para by animation type
	public AnimationParaBase GetAnimationPara(animation_type type)
	{
		return AnimationManager.animationList[type.ToString()];
	}

	#endregion for animation play

	/// <summary>
	/// Scales playback by walkSpeed; a speed of 2 with walkSpeed 1 plays Walk_02 twice as fast. A
	/// walkSpeed of zero gives infinity or NaN.
	/// </summary>
	public void PlayRun(float speed)
	{
		PlayAnimation(speed/walkSpeed,animation_type.Walk_02);
	}


}
