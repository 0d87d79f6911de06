/*
 * Static registry of animation settings, used through class-level fields; the lazily made instance
 * carries no data of its own. AssortAnimations walks animationList and then aniCombineList and
 * files each attack entry into anmaitionKindsList, keyed first by kind name and then by
 * difficulty. All three dictionaries must already exist before it runs. DebugAnimationsList then
 * logs that grouping.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationManager
{
	//look down player of VS ai
	private static AnimationManager instance;

	//animation list for parsing the xml
	public static Dictionary<string,AnimationParaBase> animationList;
    	
    //combine animation
    public static Dictionary <int,AnimationParaCombineAttack> aniCombineList;
    
    //OutburstList
    public static List<AniOutburst> outburstListCtrl;
	
	//look down by difficult ~[0..9] -> list_id
	public static  Dictionary<string,Dictionary<int,List<AnimationParaBase>>> anmaitionKindsList;

    /// <summary>
    /// These kind names are the outer keys of anmaitionKindsList; enum ToString gives the member
    /// name, such as "NormalAttack".
    /// </summary>
    public static string normalAtt=AnimationKind.NormalAttack.ToString();
    
    public static string specialAtt=AnimationKind.SpecialAttack.ToString();
    
    public static string combineAtt=AnimationKind.CombineAttack.ToString();
	public static AnimationManager GetInstance()
	{
		// Created on first call; all real data lives in the static fields, not in this instance.
		if(instance==null)
		{
			instance=new AnimationManager();
		}
		
		return instance;
	}
   	 	
 	/// <summary>
 	/// Buckets are only appended to, never cleared, so a second call adds every entry again.
 	/// </summary>
 	public static void AssortAnimations()
 	{
 		//assort single animation - animationList
 		foreach(AnimationParaBase ani in animationList.Values)
 		{
 			AssortSingleAnimations(ani);
 		}
 		
 		//assort single animation - aniCombineList
 		foreach(AnimationParaBase ani in aniCombineList.Values)
 		{
 			// Combine attacks are looked up by int key elsewhere, but here they join the same kind
 			// and difficulty grouping as single animations.
 			AssortSingleAnimations(ani);
 		}
 		
 		
 	}
 	
 
 	public static void AssortSingleAnimations(AnimationParaBase aniBase)
 	{
        // Only values above 9 are dropped; for example, difficulty 12 returns with nothing added.
        if(aniBase.difficulty>9)
		{
			return;
		}
        
		// Kinds other than the three attack kinds match no case and are not recorded.
		switch(aniBase.animationKind)
		{
			case AnimationKind.NormalAttack:
			{
				// Containers are made on demand, so a kind or difficulty key exists only once some
				// entry uses it.
				if(!anmaitionKindsList.ContainsKey(normalAtt))
				{
					anmaitionKindsList.Add(normalAtt,new Dictionary<int, List<AnimationParaBase>>());
				}
				if(!anmaitionKindsList[normalAtt].ContainsKey(aniBase.difficulty))
				{
					anmaitionKindsList[normalAtt].Add(aniBase.difficulty,new List<AnimationParaBase>());
				}
				// For example, two NormalAttack entries of difficulty 3 both land in the
				// [normalAtt][3] list, in the order they were visited.
				anmaitionKindsList[normalAtt][aniBase.difficulty].Add(aniBase);
				break;					
			}
			case AnimationKind.SpecialAttack:
			{
				if(!anmaitionKindsList.ContainsKey(specialAtt))
				{
					anmaitionKindsList.Add(specialAtt,new Dictionary<int, List<AnimationParaBase>>());
				}
				if(!anmaitionKindsList[specialAtt].ContainsKey(aniBase.difficulty))
				{
					anmaitionKindsList[specialAtt].Add(aniBase.difficulty,new List<AnimationParaBase>());
				}
				anmaitionKindsList[specialAtt][aniBase.difficulty].Add(aniBase);
				break;		
			}
            case AnimationKind.CombineAttack:
			{
				if(!anmaitionKindsList.ContainsKey(combineAtt))
				{
					anmaitionKindsList.Add(combineAtt,new Dictionary<int, List<AnimationParaBase>>());
				}
				if(!anmaitionKindsList[combineAtt].ContainsKey(aniBase.difficulty))
				{
					anmaitionKindsList[combineAtt].Add(aniBase.difficulty,new List<AnimationParaBase>());
				}
				anmaitionKindsList[combineAtt][aniBase.difficulty].Add(aniBase);
				break;		
			}
		}
 	}
 	
	/// <summary>
	/// Logs each kind, then each difficulty under it, then each entry; combine attacks print their
	/// aniSum and type list on one line.
	/// </summary>
	public static void DebugAnimationsList()
 	{
 		foreach(string key in anmaitionKindsList.Keys)
 		{
 			Debug.Log(key+":");
 			foreach(int difficulty in anmaitionKindsList[key].Keys)
 			{
 				Debug.Log("  diff:"+difficulty);
 				foreach(AnimationParaBase ani in anmaitionKindsList[key][difficulty])
 				{
 					switch(ani.animationKind)
 					{
 						case AnimationKind.NormalAttack:
                        {
                            Debug.Log("      animationKind:"+ani.animationKind.ToString()+"  type:"+ani.aniType.ToString());
                            break;
                        }
                        case AnimationKind.SpecialAttack:
                        {
                             Debug.Log("      animationKind:"+ani.animationKind.ToString()+"  type:"+ani.aniType.ToString());
                            break;
                        }
                        case AnimationKind.CombineAttack:
                        {
                            string msg=string.Empty;
                             msg+="      animationKind:"+ani.animationKind.ToString();
                            // The cast needs every CombineAttack entry to be an
                            // AnimationParaCombineAttack; any other type with that kind would
                            // throw here.
                            AnimationParaCombineAttack aniTemp=(AnimationParaCombineAttack)ani;
                            msg+=" sum:"+aniTemp.aniSum.ToString();
                            for(int i=0;i<aniTemp.aniTypeList.Count;i++)
                            {
                                msg+=" "+aniTemp.aniTypeList[i].ToString();
                            }
                            Debug.Log(msg);
                            break;
                        } 
 					}

 				}
 			}
 		}
 	}
}
