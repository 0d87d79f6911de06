/*
 * Shared parsing helpers for the configuration loaders that derive from this class. The separator
 * arrays decide how rows and sub-fields split: splitChar for space-separated rows, splitWithComma
 * when fields may hold spaces, priceSplitChar for values joined by colons or semicolons, and
 * attackTypeDiffSplitChar for kind-and-difficulty tokens. Each Parse method fills ref targets from
 * one field string. Parse2Ints, Parse3Ints, Parse3Floats and ParseSpeed log and leave their
 * targets unchanged when a field has too few parts, while ParsePrice resets to None and 0.
 */
using System.Collections.Generic;

public class InfoLoadBase 
{
    /// <summary>
    /// Includes '\r' so that the carriage return left at the end of a CRLF line, after splitting on
    /// '\n', is dropped instead of staying in the last field.
    /// </summary>
    protected static char[] splitChar = new char[] { ',', ' ', '\t','\r'};
    /// <summary>
    /// The same as splitChar without space, so a field such as a name can contain spaces.
    /// </summary>
    protected static char[] splitWithComma = new char[] { ',', '\t', '\r' };
    protected static char[] priceSplitChar = new char[] { ':',';' };
    protected static char[] attackTypeDiffSplitChar = new char[] { ' ', '_' };
    /// <summary>
    /// Expects three parts separated by ':' or ';'. The first part is ignored, the second picks the
    /// currency, and the third is the amount.
    /// </summary>
    protected static void ParsePrice(string priceStr, ref PriceType priceType,ref int price)
    {
        string[] tempStr = priceStr.Split(priceSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // Too few parts resets both outputs to None and 0 instead of keeping the caller's values.
        if (tempStr.Length < 3)
        {
            priceType = PriceType.None;
            price = 0;
            return;
        }
        // Passing the code through int.Parse normalizes it, so "02" or "+2" matches "2". A code
        // outside 1–4 leaves priceType as the caller passed it, though price is still set.
        switch (int.Parse(tempStr[1]).ToString())
            {
                case "1":
                    priceType = PriceType.Gold;
                    break;
                case "2":
                    priceType = PriceType.Diamond;
                    break;
                case "3":
                    priceType = PriceType.Exp;
                    break;
                case "4":
                    priceType = PriceType.SP;
                    break;
        }
        price = int.Parse(tempStr[2]);
    }

    protected static void Parse1Ints(string parseStr, ref int num1)
    {
        // No splitting here; text that is not a number makes int.Parse throw.
        num1 = int.Parse(parseStr);
    }

    protected static void Parse2Ints(string parseStr, ref int num1, ref int num2)
    {
        string[] splitStr = parseStr.Split(priceSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // For "3:7", num1 becomes 3 and num2 becomes 7, and any parts past the second are ignored.
        // With fewer than two parts it logs and leaves both unchanged.
        if (splitStr.Length < 2)
        {
            UnityEngine.Debug.Log(parseStr + " Parse2Ints splitStr.Length<2");
            return;
        }
        num1 = int.Parse(splitStr[0]);
        num2 = int.Parse(splitStr[1]);
    }

    protected static void Parse3Ints(string parseStr, ref int num1, ref int num2, ref int num3)
    {
        string[] splitStr = parseStr.Split(priceSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // Needs three parts; with fewer, it logs and returns with all three targets unchanged.
        if (splitStr.Length < 3)
        {
            UnityEngine.Debug.Log(parseStr + " Parse3Ints splitStr.Length<2");
            return;
        }
        num1 = int.Parse(splitStr[0]);
        num2 = int.Parse(splitStr[1]);
        num3 = int.Parse(splitStr[2]);
    }

    protected static void Parse3Floats(string parseStr, ref float num1, ref float num2, ref float num3)
    {
        string[] splitStr = parseStr.Split(priceSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // Needs three parts; with fewer, it logs and returns with all three targets unchanged.
        if (splitStr.Length < 3)
        {
            UnityEngine.Debug.Log(parseStr + " Parse3Floats splitStr.Length<3");
            return;
        }
        num1 = float.Parse(splitStr[0]);
        num2 = float.Parse(splitStr[1]);
        num3 = float.Parse(splitStr[2]);
    }

    /// <summary>
    /// The field holds three speeds, chosen by performance level. For "0.8:1:1.2", low gives 0.8,
    /// low_middle and middle give 1, and High gives 1.2.
    /// </summary>
    protected static void ParseSpeed(string parseStr, ref float speed)
    {
        string[] splitStr = parseStr.Split(priceSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        if (splitStr.Length < 3)
        {
            UnityEngine.Debug.LogError(parseStr + " ParseSpeed splitStr.Length<3");
            return;
        }
        // The default of 1 applies when systemPerformance is none of the listed levels. It is set
        // only after the part count passes, so a short field leaves speed as it was.
        speed = 1;
        switch (GameSystemSetting.systemPerformance)
        {
            case SystemPerformance.low:
                speed = float.Parse(splitStr[0]);
                break;
            case SystemPerformance.low_middle:
            case SystemPerformance.middle:
                speed = float.Parse(splitStr[1]);
                break;
            case SystemPerformance.High:
                speed = float.Parse(splitStr[2]);
                break;
        }
    }

    protected static void ParseAvoidDir(string parseStr, ref AvoidDir avoidDir)
    {
        // Matching is case-insensitive, and any unrecognized text falls back to Double, the same
        // result as "d".
        switch (parseStr.ToLower())
        {
            case "r":
                avoidDir = AvoidDir.Right;
                break;
            case "l":
                avoidDir = AvoidDir.Left;
                break;
            case "d":
                avoidDir = AvoidDir.Double;
                break;
            case "n":
                avoidDir = AvoidDir.NoWay;
                break;
            default:
                avoidDir = AvoidDir.Double;
                break;
        }
    }

    protected static void ParseSwordDir(string parseStr, ref FingerGestures.SwipeDirection swordDir)
    {
        swordDir = ParseSwordDir(parseStr);
    }
    /// <summary>
    /// Unknown codes return SwipeDirection.None. Two-letter codes give the horizontal letter first,
    /// so "lu" is UpperLeftDiagonal.
    /// </summary>
    protected static FingerGestures.SwipeDirection ParseSwordDir(string parseStr)
    {
        FingerGestures.SwipeDirection swordDir = FingerGestures.SwipeDirection.None;
        switch (parseStr.ToLower())
        {
            case "l":
                swordDir = FingerGestures.SwipeDirection.Left;
                break;
            case "r":
                swordDir = FingerGestures.SwipeDirection.Right;
                break;
            case "u":
                swordDir = FingerGestures.SwipeDirection.Up;
                break;
            case "d":
                swordDir = FingerGestures.SwipeDirection.Down;
                break;
            case "lu":
                swordDir = FingerGestures.SwipeDirection.UpperLeftDiagonal;
                break;
            case "ld":
                swordDir = FingerGestures.SwipeDirection.LowerLeftDiagonal;
                break;
            case "ru":
                swordDir = FingerGestures.SwipeDirection.UpperRightDiagonal;
                break;
            case "rd":
                swordDir = FingerGestures.SwipeDirection.LowerRightDiagonal;
                break;
            case "m":
                swordDir = FingerGestures.SwipeDirection.Middle;
                break;
        }
        return swordDir;
    }

    protected static void ParaseAttackType(string parseStr, ref AttackType attackType)
    {
        // Unrecognized text leaves attackType as the caller passed it.
        switch (parseStr.ToLower())
        {
            case "sw":
                attackType = AttackType.sword;
                break;
            case "sh":
                attackType = AttackType.shield;
                break;
            case "fo":
                attackType = AttackType.foot;
                break;
            case "he":
                attackType = AttackType.head;
                break;
        }
    }

    protected static void ParaseAttackTypeDifficulty(ref List<AnimationKind> strList,ref List<int> diffList, string str)
    {
        // A token such as "KindA_2" splits into a name, parsed as an AnimationKind, and a
        // difficulty of 2. Both lists grow together, so their indexes match.
        string[] strings = str.Split(attackTypeDiffSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        if (strings.Length < 2)
        {
            // A token without both parts adds to neither list, which keeps the two lists the same
            // length.
            UnityEngine.Debug.LogError("ParaseAttackTypeDifficulty Error");
            return;
        }
        // System.Enum.Parse matches the name case-sensitively and throws on a name that is not in
        // AnimationKind.
        strList.Add((AnimationKind)System.Enum.Parse(typeof(AnimationKind), strings[0]));
        diffList.Add(int.Parse(strings[1]));
    }
   
}
