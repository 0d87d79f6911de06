using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Reads the animation tables into AnimationManager: one entry per clip in animationList (keyed by
/// the animation_type name), combine attacks in aniCombineList, outburst sequences in
/// outburstListCtrl; then sorts the attacks by kind and difficulty.
/// </summary>
public class AnimationInfoLoad : InfoLoadBase
{
	public static void LoadAllAnimation()
	{
		AnimationManager.animationList = new Dictionary<string, AnimationParaBase>();
		AnimationManager.aniCombineList = new Dictionary<int, AnimationParaCombineAttack>();
		AnimationManager.outburstListCtrl = new List<AniOutburst>();
		AnimationManager.anmaitionKindsList = new Dictionary<string, Dictionary<int, List<AnimationParaBase>>>();
		LoadTable("Configure/animationNormal", LoadEveryNormal);
		LoadTable("Configure/animationNormalAttack", LoadEveryNormalAttack);
		LoadTable("Configure/animationSpecialAttack", LoadEverySpecialAttack);
		LoadTable("Configure/animationSpecialSeparate", LoadEverySpecialSeparate);
		LoadTable("Configure/animationCombineAttack", LoadEveryCombineAttack);
		LoadTable("Configure/animationOutburst", LoadEveryOutburst);
		AnimationManager.AssortAnimations();
	}

	/// <summary>
	/// Rows start at the third line; blank and short rows (fewer than two fields) are skipped.
	/// </summary>
	static void LoadTable(string path, Action<string[]> loadRow)
	{
		TextAsset txt = Resources.Load(path) as TextAsset;
		string[] filearr = txt.text.Split('\n');
		for (int i = 2; i < filearr.Length; i++)
		{
			string[] strArray = filearr[i].Split(splitWithComma, StringSplitOptions.RemoveEmptyEntries);
			if (strArray.Length < 2)
			{
				continue;
			}
			loadRow(strArray);
		}
	}

	/// <summary>
	/// The columns every clip starts with: type, speed (low:middle:high), difficulty, start:end
	/// frame.
	/// </summary>
	static int LoadBase(AnimationParaBase ani, AnimationKind kind, string[] strArray)
	{
		int i = 0;
		ani.aniType = (animation_type)Enum.Parse(typeof(animation_type), strArray[i++]);
		ani.aniName = ani.aniType.ToString();
		ani.animationKind = kind;
		ParseSpeed(strArray[i++], ref ani.animationSpeed);
		Parse1Ints(strArray[i++], ref ani.difficulty);
		Parse2Ints(strArray[i++], ref ani.animationStartFrame, ref ani.animationEndFrame);
		AnimationManager.animationList[ani.aniName] = ani;
		return i;
	}

	/// <summary>Normal clips; a Block row has one more column, the frame its defence opens.</summary>
	static void LoadEveryNormal(string[] strArray)
	{
		AnimationKind kind = (AnimationKind)Enum.Parse(typeof(AnimationKind), strArray[4]);
		if (kind == AnimationKind.Block)
		{
			AnimationParaBlock block = new AnimationParaBlock();
			LoadBase(block, kind, strArray);
			Parse1Ints(strArray[5], ref block.defendFrame);
		}
		else
		{
			LoadBase(new AnimationParaNormal(), kind, strArray);
		}
	}

	static void LoadEveryNormalAttack(string[] strArray)
	{
		AnimationParaNormalAttack ani = new AnimationParaNormalAttack();
		int i = LoadBase(ani, AnimationKind.NormalAttack, strArray);
		ParaseAttackType(strArray[i++], ref ani.attackType);
		ParseAvoidDir(strArray[i++], ref ani.avoidDir);
		ParseSwordDir(strArray[i++], ref ani.swordDir);
		Parse2Ints(strArray[i++], ref ani.playerEffectStartFrame, ref ani.playerEffectEndFrame);
		Parse2Ints(strArray[i++], ref ani.aiEffectStartFrame, ref ani.aiEffectEndFrame);
		Parse2Ints(strArray[i++], ref ani.playerAttackStartFrame, ref ani.playerAttackEndFrame);
		Parse2Ints(strArray[i++], ref ani.playerCombineAttackStartFrame, ref ani.playerCombineAttackEndFrame);
		Parse3Ints(strArray[i++], ref ani.playAudioFrame, ref ani.playerSpeed, ref ani.playerAttackHurtTime);
		Parse1Ints(strArray[i++], ref ani.BeHurtFrame);
		Parse2Ints(strArray[i++], ref ani.LeftDefendStartFrame, ref ani.LeftDefendEndFrame);
		Parse2Ints(strArray[i++], ref ani.RightDefendStartFrame, ref ani.RightDefendEndFrame);
		Parse2Ints(strArray[i++], ref ani.UpDefendStartFrame, ref ani.UpDefendEndFrame);
		Parse2Ints(strArray[i++], ref ani.DownDefendStartFrame, ref ani.DownDefendEndFrame);
	}

	static void LoadEverySpecialAttack(string[] strArray)
	{
		AnimationParaSpecialAttack ani = new AnimationParaSpecialAttack();
		int i = LoadBase(ani, AnimationKind.SpecialAttack, strArray);
		Parse1Ints(strArray[i++], ref ani.attackSum);
	}

	/// <summary>
	/// One part of a special attack, added in row order to the special attack its first column
	/// names, which must come earlier in the special attack table.
	/// </summary>
	static void LoadEverySpecialSeparate(string[] strArray)
	{
		int i = 0;
		AnimationParaSpecialAttack owner = (AnimationParaSpecialAttack)AnimationManager.animationList[strArray[i++]];
		AnimationParaSpecialSeparate part = new AnimationParaSpecialSeparate();
		part.aniType = owner.aniType;
		part.aniName = owner.aniName;
		part.animationKind = AnimationKind.SpecialAttack;
		ParaseAttackType(strArray[i++], ref part.attackType);
		ParseAvoidDir(strArray[i++], ref part.avoidDir);
		ParseSwordDir(strArray[i++], ref part.attackDir);
		Parse2Ints(strArray[i++], ref part.animationStartFrame, ref part.animationEndFrame);
		Parse2Ints(strArray[i++], ref part.aiEffectStartFrame, ref part.aiEffectEndFrame);
		Parse1Ints(strArray[i++], ref part.BeHurtFrame);
		Parse2Ints(strArray[i++], ref part.LeftDefendStartFrame, ref part.LeftDefendEndFrame);
		Parse2Ints(strArray[i++], ref part.RightDefendStartFrame, ref part.RightDefendEndFrame);
		Parse2Ints(strArray[i++], ref part.UpDefendStartFrame, ref part.UpDefendEndFrame);
		Parse2Ints(strArray[i++], ref part.DownDefendStartFrame, ref part.DownDefendEndFrame);
		Parse1Ints(strArray[i++], ref part.playAudioFrame);
		owner.attackList.Add(part);
	}

	/// <summary>Columns: ID, difficulty, the attack clips in order separated by spaces.</summary>
	static void LoadEveryCombineAttack(string[] strArray)
	{
		AnimationParaCombineAttack ani = new AnimationParaCombineAttack();
		int i = 0;
		Parse1Ints(strArray[i++], ref ani.ID);
		Parse1Ints(strArray[i++], ref ani.difficulty);
		ani.animationKind = AnimationKind.CombineAttack;
		ani.aniName = AnimationKind.CombineAttack.ToString() + ani.ID;
		foreach (string type in strArray[i++].Split(splitChar, StringSplitOptions.RemoveEmptyEntries))
		{
			ani.aniTypeList.Add((animation_type)Enum.Parse(typeof(animation_type), type));
		}
		ani.aniSum = ani.aniTypeList.Count;
		AnimationManager.aniCombineList[ani.ID] = ani;
	}

	/// <summary>Columns: ID, the swipe direction codes in order separated by spaces.</summary>
	static void LoadEveryOutburst(string[] strArray)
	{
		AniOutburst outburst = new AniOutburst();
		Parse1Ints(strArray[0], ref outburst.ID);
		foreach (string dir in strArray[1].Split(splitChar, StringSplitOptions.RemoveEmptyEntries))
		{
			outburst.outburstList.Add(ParseSwordDir(dir));
		}
		outburst.count = outburst.outburstList.Count;
		AnimationManager.outburstListCtrl.Add(outburst);
	}
}
