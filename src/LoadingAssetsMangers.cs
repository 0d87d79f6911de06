/*
 * Sends a player build request to one of two PlayerGenerator components, the local one or the AI
 * one, chosen by the request's isAI flag, and frees both generators' bundles together.
 * PlayersGeneratePara carries the request in and the result out: the generator sets
 * currentProgress and isFinish once the model is placed.
 */
using UnityEngine;

public class PlayersGeneratePara {
    public string playerConfig;
    public Transform parent;
    public Vector3 initPos;
    public Vector3 initRot;
    public bool isAI;
    public animation_type animationType;
    public AnimationCtrl animationCtrl;
    public PropertiesBase PropertiesBase;
    public Player player;
    public float currentProgress = 0;
    public bool isFinish = false;
}
public class LoadingAssetsMangers : MonoBehaviour {
    public static bool isGamePlaceLoaded = false;
    public PlayerGenerator myPlayerGenerator;
    public PlayerGenerator AIPlayerGenerator;
    private float currentTime1;
    public void CreatePlayer(PlayersGeneratePara configPara) {
        if (!configPara.isAI) {
            myPlayerGenerator.GeneratePlayerIterface(configPara);
        } else {
            AIPlayerGenerator.GeneratePlayerIterface(configPara);
        }
    }
    public void ClearPlayersAsset() {
        myPlayerGenerator.ClearAssetBundle();
        AIPlayerGenerator.ClearAssetBundle();
        CharacterElement.ClearWWWs();
    }
}
