/*
 * Records swipe attacks and their times in two parallel pairs of lists, one for overtime and one
 * for the five-attack sequence. AddOneAttack appends to both pairs at once, which keeps the
 * indexes aligned within each pair. The pairs are cleared separately, so the five-attack lists
 * keep growing across overtime clears. ClearOvertimePara also resets the flag and the hurt value.
 */
using System.Collections.Generic;

public class OvertimePara
{
    public List<FingerGestures.SwipeDirection> listDirections;
    
    public List<float> listDirectionTimes;
    
    public FingerGestures.SwipeDirection currentAttackDir;
    
    public bool isOvertimeAttack;
    
    public int OvertimeAttackHurt;
    
    public int ContinueAttackForCombo;
    
    public List<FingerGestures.SwipeDirection> listFiveAttackLists;
    
    public List<float> listFiveAttackTimes;
    
    public OvertimePara()
    {
        listDirections=new List<FingerGestures.SwipeDirection>();
        listDirectionTimes=new List<float>();
        listFiveAttackTimes=new List<float>();
        listFiveAttackLists=new List<FingerGestures.SwipeDirection>();
    }
    
    public void AddOneAttack(FingerGestures.SwipeDirection dir,float time)
    {
        listDirections.Add(dir);
        listDirectionTimes.Add(time);
        
        //for five attack
        listFiveAttackLists.Add(dir);
        listFiveAttackTimes.Add(time);
    }
    
    public void ClearOvertimePara()
    {
        listDirections.Clear();
        listDirectionTimes.Clear();
        isOvertimeAttack=false;
        OvertimeAttackHurt=0;
    }
    
    public void ClearFiveAttackPara()
    {
        listFiveAttackTimes.Clear();
        listFiveAttackLists.Clear();
    }
    
    /// <summary>
    /// Resets only the combo counter and leaves both list pairs untouched.
    /// </summary>
    public void ClearContinueAttackFroCombo()
    {
        ContinueAttackForCombo=0;
    }
}
