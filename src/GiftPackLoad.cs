/*
 * Reads the Configure/GiftPack text resource and turns each row into a GiftPackInfo stored through
 * GameDataSave. LoadGiftPackInfo is the full load: it resets the GiftPackSums counter, parses each
 * line from the third on, registers each pack ID once, then saves the count and calls
 * LoadGiftPackInfoOver. LoadGiftPackVersion re-reads the same rows and merges them into packs that
 * are already saved. Both paths use GetEveryGiftPackInfo for the leading columns and ParseItems
 * for each reward field after them.
 */
using UnityEngine;

public class GiftPackLoad : InfoLoadBase 
{
    public static int GiftPackSums = 0;

    public static void LoadGiftPackInfo()
    {
        // Reset so that a repeated full load counts only the rows of this pass;
        // LoadEveryGiftPackInfo adds one for each accepted row.
        GiftPackSums = 0;
        TextAsset text = Resources.Load("Configure/GiftPack") as TextAsset;
        // Lines end at '\n'. A '\r' left over from CRLF text is dropped later, because it is one
        // of the field separators.
        string[] str = text.text.Split('\n');
        // With fewer than three lines nothing is parsed, and neither the count nor the completion
        // call runs.
        if(str.Length < 3)
        {
            return;
        }
        // Starting at index 2 means the first two lines of the resource are never read as packs.
        for (int i = 2;i < str.Length; i++)
        {
            LoadEveryGiftPackInfo(str[i]);
        }
        GameDataSave.SaveGiftPackSumNumber(GiftPackSums);
        GameDataSave.LoadGiftPackInfoOver();
    }

    static void LoadEveryGiftPackInfo(string giftPackStr)
    {
        // splitChar includes space, so no field can contain a space in the full load. Empty
        // entries from doubled separators are dropped.
        string[] splitStr = giftPackStr.Split(splitChar, System.StringSplitOptions.RemoveEmptyEntries);
        // Rows with fewer than three fields, such as blank lines, are skipped and are not counted.
        if (splitStr.Length < 3)
        {
            return;
        }
        GiftPackSums++;
        GiftPackInfo giftPackInfo = GetEveryGiftPackInfo(ref splitStr);
        giftPackInfo.hasBuyed = false;
        // Each ID enters the list only once, even if two rows share it. GiftPackSums still counts
        // both rows, and both are saved.
        if (!GameDataSave.GiftPackInfoIDs.Contains(giftPackInfo.ID))
        {
            GameDataSave.GiftPackInfoIDs.Add(giftPackInfo.ID);
        }
        GameDataSave.SaveGiftPackInfo(giftPackInfo);
    }

    static GiftPackInfo GetEveryGiftPackInfo(ref string[] splitStr)
    {
        // Columns are read in this order: ID, the cycle flag, OldCost, NowCost, showTime only when
        // the flag is true, then reward fields to the end of the row.
        int index = 0;
        GiftPackInfo giftPackInfo = new GiftPackInfo();
        giftPackInfo.ID = int.Parse(splitStr[index++]);
        // The flag is compared upper-cased, so 'true', 'True' and 'TRUE' all match; any other text
        // leaves isCycle as the new GiftPackInfo set it.
        switch (splitStr[index++].ToUpper())
        {
            case "FALSE":
                giftPackInfo.isCycle = false;
                break;
            case "TRUE":
                giftPackInfo.isCycle = true;
                break;
        }
        giftPackInfo.OldCost = int.Parse(splitStr[index++]);
        giftPackInfo.NowCost = int.Parse(splitStr[index++]);
        if(giftPackInfo.isCycle)
        {
            giftPackInfo.showTime = int.Parse(splitStr[index++]);
            // Each cycling row also writes its showTime through SaveLimitedTimeContinueTime, so
            // with several such rows the calls happen in file order.
            GameDataSave.SaveLimitedTimeContinueTime(giftPackInfo.showTime);
        }
        // i and index advance together, so each field from the first reward column to the end goes
        // once to ParseItems.
        for (int i = index; i < splitStr.Length; i++)
        {
            ParseItems(splitStr[index++],giftPackInfo);
        }
        return giftPackInfo;
    }

    private static void ParseItems(string str, GiftPackInfo giftPackInfo)
    {
        // A reward field splits on ':' or ';'. Three parts mean a currency reward, two parts an
        // item reward, and any other count adds nothing.
        string[] splitStr = str.Split(priceSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
        if (splitStr.Length == 3)
        {
            PriceType priceType = PriceType.None;
            int price = 0;
            // ParsePrice splits the whole field again and maps its middle part. For example,
            // "0:2:50" gives Diamond with 50, stored with ID 0 and number 50.
            ParsePrice(str,ref priceType,ref price);
            // A currency code outside 1–4 leaves priceType at None, which matches no case, so the
            // field adds nothing.
            switch (priceType)
            {
                case PriceType.Diamond:
                    // The three reward lists each get one entry per reward, so a shared index
                    // lines them up.
                    giftPackInfo.rewardTypeList.Add(RewardType.Diamond);
                    giftPackInfo.rewardIDList.Add(0);
                    giftPackInfo.rewardNumberList.Add(price);
                    break;
                case PriceType.Gold:
                    giftPackInfo.rewardTypeList.Add(RewardType.Coins);
                    giftPackInfo.rewardIDList.Add(0);
                    giftPackInfo.rewardNumberList.Add(price);
                    break;
                case PriceType.Exp:
                    giftPackInfo.rewardTypeList.Add(RewardType.Exp);
                    giftPackInfo.rewardIDList.Add(0);
                    giftPackInfo.rewardNumberList.Add(price);
                    break;
                case PriceType.SP:
                    giftPackInfo.rewardTypeList.Add(RewardType.SP);
                    giftPackInfo.rewardIDList.Add(0);
                    giftPackInfo.rewardNumberList.Add(price);
                    break;
            }
        }
        else if (splitStr.Length == 2)
        {
            // For "1001:3" the item ID is 1001 and the count is 3. The RewardType comes from
            // AssistCal, looked up from the ID alone.
            int ID =int.Parse(splitStr[0]);
            int num = int.Parse(splitStr[1]);
            giftPackInfo.rewardTypeList.Add(AssistCal.GetRewardType(ID));
            giftPackInfo.rewardIDList.Add(ID);
            giftPackInfo.rewardNumberList.Add(num);
        }
    }

    public static GiftPackInfo GetGiftPackInfo(int ID)
    {
        // LoadGiftPackVersion treats a null result from this read as a pack not yet saved.
        return GameDataSave.ReadGiftPackInfo(ID);
    }

    /// <summary>
    /// Unlike the full load this splits only on comma, tab and carriage return, so fields may
    /// contain spaces; a row with no fields is skipped.
    /// </summary>
    public static void LoadGiftPackVersion()
    {
        TextAsset text = Resources.Load("Configure/GiftPack") as TextAsset;
        string[] str = text.text.Split('\n');
        if (str.Length < 3)
        {
            return;
        }
        for (int i = 2; i < str.Length; i++)
        {
            string[] splitStr = str[i].Split(splitWithComma, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStr.Length < 1)
            {
                continue;
            }
            // Rows use the same column layout as the full load.
            GiftPackInfo info = GetEveryGiftPackInfo(ref splitStr);
            GiftPackInfo existInfo = GetGiftPackInfo(info.ID);
            // A new ID is saved as parsed, without changing GiftPackSums, GiftPackInfoIDs or
            // hasBuyed.
            if (existInfo == null)
            {
                GameDataSave.SaveGiftPackInfo(info);
            }
            else
            {
                // For a pack that is already saved, the new row is merged through GiftPackLoadPart
                // and the merged record is saved back.
                existInfo.GiftPackLoadPart(info);
                GameDataSave.SaveGiftPackInfo(existInfo);
            }
        }
    }
}
