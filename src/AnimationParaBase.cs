//***************************************************************************
//Common para of every animation
//***************************************************************************

public class AnimationParaBase
{
	//animation type
	public animation_type aniType;
	
	//animation name
	public string aniName;
	
	//animation kind
	public AnimationKind animationKind;
	
	//animation speed
	public float animationSpeed;
	
	//difficulty
	public int difficulty;
	
	//animation start frame
	public int animationStartFrame;
	
	//animation end frame
	public int animationEndFrame;
}
