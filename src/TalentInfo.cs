using UnityEngine;

public class TalentInfo : TalentBase {
}
