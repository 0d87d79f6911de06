using UnityEngine;

/// <summary>A fighter in the fight: its character's pose, the points effects hang on, its effects.</summary>
public class Player : MonoBehaviour
{
    public PlayerEffectCtrl playerEffectCtrl = new PlayerEffectCtrl();
    public Transform transformMiddleFront;
    public Transform transformShieldPoint;

    /// <summary>
    /// The character config CharacterGenerator builds from: the body, then the equipped sword,
    /// shield, helmet and armor, e.g. "player|sword3020001|shield3030001|helmet3040001|armor3050001".
    /// </summary>
    public static string GetPlayerConfig(PropertiesBase properties)
    {
        return "player|sword" + properties.weaponID + "|shield" + properties.shieldID
            + "|helmet" + properties.helmetID + "|armor" + properties.armorID;
    }

    public void SetPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void SetRotation(Vector3 rotation)
    {
        transform.eulerAngles = rotation;
    }
}
