/// <summary>
/// A fighter's totals for one fight: equipment, gems, talent points and talents are added onto it.
/// crit, avoid and critAvoidProbability are fractions.
/// </summary>
public class PlayerProperties
{
    public int BloodMax;
    public int attackNormalHurt;
    public int ShieldNumber;
    public int ShieldDefendAttackHurtPer;
    public float crit;
    public float avoid;
    public float critAvoidProbability;
    public TalentAddPara talentAddPara = new TalentAddPara();
}
