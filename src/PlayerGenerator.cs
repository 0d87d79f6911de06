/*
 * Builds a character model from a config string and finishes it for use. GeneratePlayerIterface
 * either reuses the model already built for the menu or starts GeneratePlayer, which waits on
 * CharacterGenerator readiness and builds the model. Both paths continue in LoadShader. On middle
 * and High tiers, LoadShader downloads a scene cubemap and per-material normal-map bundles and
 * rebuilds the materials, then calls the AfterGenratePlayer callback. The character and generator
 * fields hold the one model in progress, so each component serves one build at a time.
 */
using UnityEngine;
using System.Collections;
using System;

public class PlayerGenerator : MonoBehaviour {
    /// <summary>
    /// Static switch: true builds the base and the units in two steps, each waiting on its own
    /// config flag; false waits for the whole config and uses a single Generate call.
    /// </summary>
    public static bool isSperateLoad = true;
    /// <summary>
    /// Kept after the build so ClearAssetBundle can unload its bundles; the menu-model reuse path
    /// does not set it.
    /// </summary>
    private CharacterGenerator generator;
    private GameObject character;
    public delegate void AfterGenratePlayerDelegate(GameObject player, object para);
    /// <summary>
    /// Called at the end of LoadShader with the model and the request object. Both branches of
    /// GeneratePlayerIterface set it to AfterGeneratePlayerFighting, while UIGenneratePlayer
    /// assigns its own handlers.
    /// </summary>
    public AfterGenratePlayerDelegate AfterGenratePlayer;
    /// <summary>
    /// Static timestamp reset after each step to log elapsed real time; all instances share it.
    /// </summary>
    public static float testTime;
    public void GeneratePlayerIterface(PlayersGeneratePara configPara) {

        // Only a local-player request can reuse the menu model, and only once: the static slot is
        // cleared, so the next request builds a new model.
        if (configPara.isAI == false && UIGenneratePlayer.player != null) {
            character = UIGenneratePlayer.player;
            // Leaves the whole hierarchy inactive, the same state GeneratePlayer leaves a freshly
            // built model in.
            character.SetActiveRecursively(true);
            character.SetActiveRecursively(false);
            UIGenneratePlayer.player = null;

            AfterGenratePlayer = AfterGeneratePlayerFighting;  
            StartCoroutine(LoadShader(configPara));
        } else {
            
            AfterGenratePlayer = AfterGeneratePlayerFighting;
            StartCoroutine(GeneratePlayer(configPara.playerConfig, configPara));
        }
    }
    /// <summary>
    /// Coroutine. configPara is passed through untouched to LoadShader and then to the callback;
    /// UIGenneratePlayer passes null here.
    /// </summary>
    public IEnumerator GeneratePlayer(string playerConfig, object configPara) {
        Debug.Log("*******************************************");
        Debug.Log("GeneratePlayer Begin:");
        testTime = Time.realtimeSinceStartup;
        // Polls once per frame with no timeout, so a generator that never becomes ready keeps this
        // coroutine waiting.
        while(CharacterGenerator.ReadyToUse == false) {
            yield return 0;
        }
        Debug.Log("CharacterGenerator.ReadyToUse:");
        Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
        testTime = Time.realtimeSinceStartup;
        generator = CharacterGenerator.CreateWithConfig(playerConfig);
        Debug.Log("CharacterGenerator.CreateWithConfig:");
        Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
        testTime = Time.realtimeSinceStartup;
        if (isSperateLoad) {
            while (generator.CharacterBaseConfigReady == false) {
                yield return 0;
            }
            Debug.Log("isSperateLoad:");
            Debug.Log("generator.CharacterBaseConfigReady:");
            Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
            testTime = Time.realtimeSinceStartup;
            while (generator.CharacterUnitsConfigReady == false) {
                yield return 0;
            }
            Debug.Log("generator.CharacterUnitsConfigReady:");
            Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
            testTime = Time.realtimeSinceStartup;
            character = generator.GenerateBase();
            Debug.Log("generator.GenerateBase:");
            Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
            testTime = Time.realtimeSinceStartup;
            // GenerateUnits receives the base object, and its return value becomes the character
            // passed on to LoadShader.
            character = generator.GenerateUnits(character, isSperateLoad);
            Debug.Log("generator.GenerateUnits:");
            Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
            testTime = Time.realtimeSinceStartup;
        } else {
            while (generator.ConfigReady == false) {
                yield return 0;
            }
            character = generator.Generate(isSperateLoad);
        }

        // The model stays inactive while its materials are rebuilt.
        character.SetActiveRecursively(false);
        // Started as a separate coroutine rather than yielded, so this coroutine ends here and
        // code that started GeneratePlayer cannot wait on LoadShader's completion.
        StartCoroutine(LoadShader(configPara));
    }
    /// <summary>
    /// Rebuilds the character's materials and then fires AfterGenratePlayer. It reads the character
    /// field, so one of the two build paths must have set it first.
    /// </summary>
    IEnumerator LoadShader(object configPara) {
        Debug.Log("LoadShader:");
        Cubemap cubeMap = null;
        UnityEngine.Object tempObject = null;
        // Waits one frame before doing any work.
        yield return 0;
        Debug.Log("GameSystemSetting.systemPerformance:" + GameSystemSetting.systemPerformance);
        // The low and low_middle tiers go straight to the callback with the materials untouched.
        switch (GameSystemSetting.systemPerformance) {
            case SystemPerformance.low:
                break;
            case SystemPerformance.low_middle:
                break;
            case SystemPerformance.middle:
            case SystemPerformance.High:
                Debug.Log("UIGenneratePlayer.shader:is null :" + (UIGenneratePlayer.shader == null));
                // The shader is cached in a static field on UIGenneratePlayer, so Shader.Find runs
                // only while that field is null.
                if (UIGenneratePlayer.shader == null) {
                    UIGenneratePlayer.shader = Shader.Find("Custom/MyOpaque");
                }
                Debug.Log("Shader.Find(Custom/MyOpaque); finished.");
                Debug.Log("Shader.Find(Custom/MyOpaque):");
                Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
                testTime = Time.realtimeSinceStartup;
                int SceneID = GameDataSave.ReadSceneID();
                // Scene IDs are 1-based: ID 1 reads CubemapName[0]. An ID of 0, or one beyond the
                // array length, throws here.
                string cubemap = ResourceString.CubemapName[SceneID - 1];
                // Each asset takes two waits, download and then load, and the same name keys both
                // LoadOtherAssets queries.
                LoadOtherAssets.DownAssets(cubemap + ".assetbundle");
                while (LoadOtherAssets.IsAssetsWWWDone(cubemap) == false) {
                    yield return 0;
                }
                LoadOtherAssets.LoadAsset(cubemap, cubemap, typeof(Cubemap));
                while (LoadOtherAssets.IsAssetLoaded(cubemap, out tempObject) == false) {
                    yield return 0;
                }
                cubeMap = (Cubemap)tempObject;
                Texture textureBRDFTex = Resources.Load("Material/GameObject_BRDFTex1") as Texture;
                // Starts at index 1, so the first material keeps its shader and textures. Edits go
                // to the shared materials, so any other renderer using the same materials changes
                // too.
                for (int i = 1; i < character.renderer.sharedMaterials.Length; i++) {  
                    // Tests the global LOD cap: GameSystemSetting sets 401 for middle and 501 for
                    // High, so both pass while those settings stand.
                    if (Shader.globalMaximumLOD > 400) {
                        string normalMapConfig = character.renderer.sharedMaterials[i].name;
                        // Text from the first space onward is cut. For example, "Body (Instance)"
                        // becomes "Body" and then "Body_normalMap", which is used as both the
                        // bundle file stem and the asset name.
                        int spaceIndex = normalMapConfig.IndexOf(" ");
                        if (spaceIndex >= 0) {
                            normalMapConfig = normalMapConfig.Remove(spaceIndex);
                        }
                        normalMapConfig = normalMapConfig + "_normalMap";
                        
                        LoadOtherAssets.DownAssets(normalMapConfig + ".assetbundle");
                        while (LoadOtherAssets.IsAssetsWWWDone(normalMapConfig) == false) {
                            yield return 0;
                        }
                        
                        LoadOtherAssets.LoadAsset(normalMapConfig, normalMapConfig, typeof(Material));
                        while (LoadOtherAssets.IsAssetLoaded(normalMapConfig, out tempObject) == false) {
                            yield return 0;
                        }
                        
                        // The downloaded material only supplies textures; its bump map and
                        // spec/gloss/reflection-mask map are copied into the character's own
                        // material.
                        Material normalSpecGlossMaterial = (Material)tempObject;
                        // The main texture is read before the shader is replaced and written back
                        // right after.
                        Texture textureMain = character.renderer.sharedMaterials[i].GetTexture("_MainTex");
                        Texture textureBump = normalSpecGlossMaterial.GetTexture("_BumpMap");
                        Texture textureSpecGloss = normalSpecGlossMaterial.GetTexture("_Spec_Gloss_Reflec_Masks");
                        
                        character.renderer.sharedMaterials[i].shader = UIGenneratePlayer.shader;
                        character.renderer.sharedMaterials[i].SetTexture("_MainTex", textureMain);
                        character.renderer.sharedMaterials[i].SetTexture("_BumpMap", textureBump);
                        character.renderer.sharedMaterials[i].SetTexture("_Spec_Gloss_Reflec_Masks", textureSpecGloss);
                        character.renderer.sharedMaterials[i].SetTexture("_Cube", cubeMap);
                        character.renderer.sharedMaterials[i].SetTexture("_BRDFTex", textureBRDFTex);
                        // Tinting happens only for AI requests. The menu path passes null, and a
                        // local-player request keeps its colour. The lower-cased name is matched
                        // in order armor, helmet, shield, sword, and the first match wins.
                        if (configPara != null) {
                            PlayersGeneratePara generatePara = (PlayersGeneratePara)configPara;
                            if (generatePara.isAI) {
                                // PropertiesBase is cast to AIPlayerProperties, so an AI request
                                // carrying any other properties type throws here.
                                AIPlayerProperties playerproperty = (AIPlayerProperties)generatePara.PropertiesBase;
                                if (normalMapConfig.ToLower().Contains("armor")) {
                                    // Channels are stored on a 0–255 scale and divided down to
                                    // 0–1. For example, 255, 128, 0 becomes about 1.0, 0.502, 0.
                                    Color colorTemp = new Color(playerproperty.Armor_R / (255.0f), playerproperty.Armor_G / (255.0f), playerproperty.Armor_B / (255.0f));
                                    character.renderer.sharedMaterials[i].SetColor("_Color", colorTemp);
                                } else if (normalMapConfig.ToLower().Contains("helmet")) {
                                    Color colorTemp = new Color(playerproperty.Helmet_R / (255.0f), playerproperty.Helmet_G / (255.0f), playerproperty.Helmet_B / (255.0f));
                                    character.renderer.sharedMaterials[i].SetColor("_Color", colorTemp);
                                } else if (normalMapConfig.ToLower().Contains("shield")) {
                                    Color colorTemp = new Color(playerproperty.Shield_R / (255.0f), playerproperty.Shield_G / (255.0f), playerproperty.Shield_B / (255.0f));
                                    character.renderer.sharedMaterials[i].SetColor("_Color", colorTemp);
                                } else if (normalMapConfig.ToLower().Contains("sword")) {
                                    Color colorTemp = new Color(playerproperty.Sword_R / (255.0f), playerproperty.Sword_G / (255.0f), playerproperty.Sword_B / (255.0f));
                                    character.renderer.sharedMaterials[i].SetColor("_Color", colorTemp);
                                }
                            }
                        }
                        // Scene-specific surface values are applied last, after the textures and
                        // tint.
                        SetMaterialsParams(SceneID, character.renderer.sharedMaterials[i]);
                    }
                }
                break;
        }
        Debug.Log((Time.realtimeSinceStartup - testTime).ToString());
        testTime = Time.realtimeSinceStartup;
        // With no callback set, the coroutine just ends and the model stays only in the character
        // field.
        if (AfterGenratePlayer != null) {
            AfterGenratePlayer(character, configPara);
        }
    }
    /// <summary>
    /// Scene 3 gets its own shininess, gloss and reflection values; every other ID, including
    /// out-of-range ones, gets the default values.
    /// </summary>
    void SetMaterialsParams(int SceneID, Material material) {
        switch (SceneID) {
            default:
                material.SetFloat("_Shininess", 1.6f);
                material.SetFloat("_Gloss", 0.7f);
                material.SetFloat("_Reflection", 0.8f);
                break;
            case 3:
                material.SetFloat("_Shininess", 1.5f);
                material.SetFloat("_Gloss", 0.5f);
                material.SetFloat("_Reflection", 0.15f);
                break;
        }
    }
    /// <summary>
    /// Fight-side completion. It parents the model under the request's parent and zeroes its world
    /// position and rotation, not the local ones. It then starts the requested animation, wires the
    /// weapon trail and the player's anchor transforms, and marks the request finished.
    /// </summary>
    void AfterGeneratePlayerFighting(GameObject character, object para) {
        PlayersGeneratePara configPara = (PlayersGeneratePara)para;
        character.layer = LayerMask.NameToLayer("TransparentFX");
        character.transform.parent = configPara.parent;
        character.transform.position = Vector3.zero;
        character.transform.eulerAngles = Vector3.zero;
        character.renderer.useLightProbes = true;

        // The clip is looked up by the enum's name; if the model lacks that clip, the lookup
        // yields null and setting speed throws.
        character.animation[configPara.animationType.ToString()].speed = 1.0f;
        character.animation.Play(configPara.animationType.ToString(), PlayMode.StopAll);
        configPara.animationCtrl.charactorHolder = character;

        // The two branches differ only in the AI's uniform 1.1 scale. Both add SwooshTest on the
        // root and MeleeWeaponTrail on a bone found by a fixed path.
        if (configPara.isAI == true) {
            GameObject currentGO = character;
            currentGO.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            currentGO.AddComponent<SwooshTest>();
            Transform bound = currentGO.transform.FindChild("Line001/zhongxin/jizhui1/jizhui2/jizhui3/jian_right/right1/right2/shou_right/jian_Bone");
            // FindChild returns null when the model lacks this bone path, and this line then
            // throws.
            bound.gameObject.AddComponent<MeleeWeaponTrail>();
            MeleeWeaponTrail trail = bound.gameObject.GetComponent<MeleeWeaponTrail>();

            // The children named "01" and "02" under that bone become the trail's base and tip.
            Transform b = bound.FindChild("01");
            Transform t = bound.FindChild("02");
            trail._base = b;
            trail._tip = t;
            Material swooshMaterialTest = Resources.Load("Material/Swoosh01") as Material;
            trail._material = swooshMaterialTest;

            SwooshTest swoTest = currentGO.GetComponent<SwooshTest>();
            swoTest._trail = trail;

            configPara.player.playerEffectCtrl.swooshTest = swoTest;
        } else {
            GameObject currentGO = character;
            currentGO.AddComponent<SwooshTest>();
            Transform bound = currentGO.transform.FindChild("Line001/zhongxin/jizhui1/jizhui2/jizhui3/jian_right/right1/right2/shou_right/jian_Bone");
            bound.gameObject.AddComponent<MeleeWeaponTrail>();
            MeleeWeaponTrail trail = bound.gameObject.GetComponent<MeleeWeaponTrail>();

            Transform b = bound.FindChild("01");
            Transform t = bound.FindChild("02");
            trail._base = b;
            trail._tip = t;
            Material swooshMaterialTest = Resources.Load("Material/Swoosh01") as Material;
            trail._material = swooshMaterialTest;

            SwooshTest swoTest = currentGO.GetComponent<SwooshTest>();
            swoTest._trail = trail;

            configPara.player.playerEffectCtrl.swooshTest = swoTest;
        }


        // Final placement goes through Player.SetPosition and SetRotation with the request's
        // values, after the model itself was zeroed under its parent.
        configPara.player.SetPosition(configPara.initPos);
        configPara.player.SetRotation(configPara.initRot);

        // Fixed bone paths supply transformMiddleFront and transformShieldPoint; if a path is
        // missing, the field is left null.
        configPara.player.transformMiddleFront = character.transform.FindChild("Line001/zhongxin");
        configPara.player.transformShieldPoint = character.transform.FindChild("Line001/zhongxin/jizhui1/jizhui2/jizhui3/jian_left/left1/left2/dun_Bone/03");

        // Progress jumps straight to 1; isFinish is set last, after all wiring is done.
        configPara.currentProgress = 1;
        configPara.isFinish = true;
    }
    /// <summary>
    /// Does nothing when this component never set its generator, as on the menu-model reuse path.
    /// </summary>
    public void ClearAssetBundle() {
        if (generator != null)
            generator.UnLoadAssetBundle();
    }
}
