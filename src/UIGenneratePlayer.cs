/*
 * Keeps one persistent menu copy of the player model. The first instance survives scene loads,
 * builds the model once per process through a PlayerGenerator, parents it under itself and hides
 * it. ChanggePlayerDress destroys and rebuilds the model, then shows it and calls back. The static
 * player field also passes the model to PlayerGenerator, which takes it for the fight and clears
 * the slot.
 */
using UnityEngine;

public class UIGenneratePlayer : MonoBehaviour {
    public delegate void AfterPlayerGenerateDelegate();
    public AfterPlayerGenerateDelegate AfterPlayerGenerate;
    public static bool HasGenneratePlayer = false;
    public static GameObject player = null;
    public static Shader shader = null;
    private static UIGenneratePlayer instance;
    private CharacterGenerator generator;
    /// <summary>
    /// The Y angle is the sum 20.8367 + 322.5716 = 343.4083 degrees.
    /// </summary>
    private Vector3 initRot = new Vector3(0, 20.8367f + 322.5716f, 0);
    private Vector3 initPos = Vector3.zero;
    public MyRotateAndMoveObject rotatePlayerCtrl;
    public Camera cameraObject;
    public GameObject lightObject;
    public PlayerGenerator playerGenerate;

    void Awake() {
        // Only the first instance registers and persists; copies created by later scene loads are
        // not registered.
        if (instance == null) {
            this.gameObject.SetActiveRecursively(true);
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void Start() {
        // A static flag, so once the first model exists, later instances skip the build; it is not
        // reset when PlayerGenerator takes the model.
        if (HasGenneratePlayer == false) {
            GeneratePlayer(AfterGeneratePlayerInit, null);
        }
    }
    public static UIGenneratePlayer GetInstance() {
        return instance;
    }
    void GeneratePlayer(PlayerGenerator.AfterGenratePlayerDelegate TempFunction, AfterPlayerGenerateDelegate Func) {
        AfterPlayerGenerate = Func; 
        MyPlayerProperties playerproperty = PlayerPropertiesLoad.GetPlayerInfo();
        string playerConfig = Player.GetPlayerConfig(playerproperty);
        // Overwrites the generator's callback. The null configPara means LoadShader applies no AI
        // tint and the handler receives null.
        playerGenerate.AfterGenratePlayer = TempFunction;
        StartCoroutine(playerGenerate.GeneratePlayer(playerConfig, null));
    }
    public void AfterGeneratePlayerInit(GameObject player, object paras) {
        SetPlayerInit(player);
        HasGenneratePlayer = true;
        ConfigMyRotateAndMoveObject();
        Hide();
    }
    public void AfterGeneratePlayerChange(GameObject player, object paras) {
        SetPlayerInit(player);
        ConfigMyRotateAndMoveObject();
        RotateEnable(false);
        Show();
        if (AfterPlayerGenerate != null) {
            AfterPlayerGenerate();
        }
    }
    public void ChanggePlayerDress(AfterPlayerGenerateDelegate Func) {
        DestroyGameObject();
        GeneratePlayer(AfterGeneratePlayerChange, Func);
    }
    void DestroyGameObject() {
        // Unused assets are unloaded only when a model was actually destroyed.
        if (player != null) {
            Destroy(player);
            player = null;
            Resources.UnloadUnusedAssets();
        }
    }
    void ConfigMyRotateAndMoveObject() {
        rotatePlayerCtrl.ReferenceCamera = cameraObject;
        // Reads the static player that SetPlayerInit has just set.
        rotatePlayerCtrl.ctrlObject = UIGenneratePlayer.player;
        rotatePlayerCtrl.rotateEnable = true;
    }
    public void Show() {
        this.gameObject.SetActiveRecursively(true);
        if (player != null) {
            player.animation.Play(animation_type.Move_Stance.ToString());
        }
    }
    public void RotateEnable(bool _enable) {
        if (rotatePlayerCtrl != null) {
            rotatePlayerCtrl.rotateEnable = _enable;
        }
    }
    public void Hide() {
        this.gameObject.SetActiveRecursively(false);
    }
    public void SetInitPos() {
        if (player != null) {
            player.transform.position = initPos;
            player.transform.eulerAngles = initRot;
        }
    }
    public void SetPlayerInit(GameObject objectPlayer) {
        // A null model leaves the previous player in place.
        if (objectPlayer == null) {
            return;
        }
        objectPlayer.layer = LayerMask.NameToLayer("TransparentFX");
        // Parented first, then given the fixed world position and rotation used by SetInitPos.
        objectPlayer.transform.parent = this.transform;
        player = objectPlayer;
        player.transform.position = initPos;
        player.transform.eulerAngles = initRot;
    }
}
