//***************************************************************************
//Manage 6-Normal Attack/Avoid/Finish etc. Ctrl
//***************************************************************************

public class AnimationParaNormal:AnimationParaBase
{
	
}
