using System.Collections.Generic;

public class AnimationParaCombineAttack : AnimationParaBase
{
	//combine attack has its own ID [means that what combine attack is it]
	public int ID;
	
	//contain sum
	public int aniSum;
	
	//contain animation_type list
	public List<animation_type> aniTypeList;
	
	public AnimationParaCombineAttack()
	{
		// aniSum is kept beside aniTypeList and is not derived from its Count.
		aniSum=0;
		
		aniTypeList=new List<animation_type>();
	}
}
