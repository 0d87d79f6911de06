/*
 * Holds one outburst entry: an ID that is -1 until set, a count, and an ordered list of swipe
 * directions.
 */
using System.Collections.Generic;

public class AniOutburst
{
    //ID
    public int ID;
    
    //sum
    public int count;
    
    //out
    public List<FingerGestures.SwipeDirection> outburstList;
        
        
    public AniOutburst()
    {
        ID=-1;
        count=0;
        
        outburstList=new List<FingerGestures.SwipeDirection>();
    }
    
}
