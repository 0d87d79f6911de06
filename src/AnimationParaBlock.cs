//***************************************************************************
//Manage Sword Defend Dir Ctrl and the action of Shake etc.defend is inlcude in some animation!
//***************************************************************************

public class AnimationParaBlock:AnimationParaBase
{
	//open the block button to cancel,the frame time to be fixed!
	public int defendFrame;
	
}
