/// <summary>
/// WeaponBase record extended with a PotionType, three integer parameters and initNum.
/// </summary>
public class PotionInfo : WeaponBase
{
    public PotionType potionType;
    public int para1;
    public int para2;
    public int para3;
    public int initNum;
}
