/*
 * Spawns the fighting side's controller prefab from Resources when Init is called.
 */
using UnityEngine;

public class ScenesInit : MonoBehaviour {

    public void Init() {
        Object.Instantiate(Resources.Load("GameplacePrefab/GameCTRL"));
    }
}
