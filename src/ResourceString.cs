using System.Collections.Generic;

/// <summary>Names and IDs of resources that the code looks up by key.</summary>
public class ResourceString
{
    /// <summary>Each potion type's ID in the prop table.</summary>
    public static Dictionary<PotionType, int> UIPotionID = new Dictionary<PotionType, int>
    {
        { PotionType.Health, 4001 },
        { PotionType.Anger, 4002 },
        { PotionType.Shield, 4003 },
    };

    /// <summary>The upgrade icon of each gem of the gem table, by its table ID.</summary>
    public static Dictionary<int, string> UIGemUpgradID = new Dictionary<int, string>
    {
        { 2001, "Gem_Upgrade_1" },
        { 2002, "Gem_Upgrade_2" },
        { 2003, "Gem_Upgrade_3" },
        { 2004, "Gem_Upgrade_4" },
        { 2005, "Gem_Upgrade_5" },
        { 2006, "Gem_Upgrade_6" },
    };

    /// <summary>The cubemap bundle of each scene, read at SceneID - 1.</summary>
    public static string[] CubemapName = { "Cubemap_Scene1", "Cubemap_Scene2", "Cubemap_Scene3" };
}
