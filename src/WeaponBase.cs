/// <summary>
/// Holds one weapon's stats, unlock level and price in public fields, and lets one instance take
/// over another's values field by field.
/// </summary>
public class WeaponBase
{
    public int ID;
    public WeaponType weaponType;
    public int openLevel;
    public bool isOwned; 
    public string name;

    public int attack;
    public int defense;
    public int hp;

    public int avoid;
    public int crit;

    public PriceType priceType;
    public int price;

    public WeaponBase()
    {
    }

    /// <summary>
    /// Overwrites every field from the source except isOwned, so the target keeps its own ownership
    /// flag; a null source throws NullReferenceException.
    /// </summary>
    public void CopyWeaponInfo(WeaponBase weaponBase)
    {
        this.ID = weaponBase.ID;
        this.weaponType = weaponBase.weaponType;
        this.openLevel = weaponBase.openLevel;
        this.name = weaponBase.name;
        this.attack = weaponBase.attack;
        this.defense = weaponBase.defense;
        this.hp = weaponBase.hp;
        this.avoid = weaponBase.avoid;
        this.crit = weaponBase.crit;
        this.priceType = weaponBase.priceType;
        this.price = weaponBase.price;
    }
}
