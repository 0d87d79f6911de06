/*
 * Checks how characters are assembled. It covers the menu figure built from saved equipment and
 * rebuilt when the dress changes, and fight characters with their shaders, textures, tint, scale
 * and placement. It also covers reuse of the menu figure on a low tier and shader lookup by name
 * for level meshes. Three of the four tests call StartGame first, then call Frames before
 * checking, because the stub's downloads and bundle requests only report done on a later frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CharacterTests : GameTest
{
    /// <summary>
    /// The object stays inactive while its components and fields are assigned and is activated
    /// last, so the wiring is in place before activation.
    /// </summary>
    static UIGenneratePlayer MenuPlayer()
    {
        GameObject go = new GameObject("UIGenneratePlayer");
        go.SetActive(false);
        UIGenneratePlayer menu = go.AddComponent<UIGenneratePlayer>();
        menu.playerGenerate = go.AddComponent<PlayerGenerator>();
        menu.rotatePlayerCtrl = go.AddComponent<MyRotateAndMoveObject>();
        menu.cameraObject = Add<Camera>("Camera", menu.transform);
        go.SetActive(true);
        return menu;
    }

    /// <summary>
    /// Returns material names in renderer slot order. The first test shows slot 0 as the body and
    /// slots 1 to 4 as sword, shield, helmet and armor.
    /// </summary>
    static string[] MaterialNames(GameObject character)
    {
        return character.renderer.sharedMaterials.Select(m => m.name).ToArray();
    }

    [Fact]
    public void MenuCharacterIsBuiltOnceFromTheSavedEquipmentAndChangesDress()
    {
        StartGame();
        UIGenneratePlayer menu = MenuPlayer();
        Frames(30);
        GameObject player = UIGenneratePlayer.player;
        Assert.True(UIGenneratePlayer.HasGenneratePlayer);
        // Equipment materials carry the item IDs in their names, so a changed weaponID shows up as
        // a new name in slot 1.
        Assert.Equal(new[] { "player", "sword3020001 (Instance)", "shield3030001 (Instance)", "helmet3040001 (Instance)", "armor3050001 (Instance)" }, MaterialNames(player));
        Assert.Same(menu.transform, player.transform.parent);
        // Layer 1 is the TransparentFX slot in the stub's LayerMask table.
        Assert.Equal((1, 343.4083f), (player.layer, player.transform.eulerAngles.y));
        // The menu object is expected to be inactive once the build is done, and active again
        // after the dress change below.
        Assert.False(menu.gameObject.active);
        Assert.Same(player, menu.rotatePlayerCtrl.ctrlObject);
        Assert.Same(menu.cameraObject, menu.rotatePlayerCtrl.ReferenceCamera);

        menu.Show();
        Assert.True(player.animation["Move_Stance"].enabled);
        MyPlayerProperties properties = PlayerPropertiesLoad.GetPlayerInfo();
        // The new weapon ID is saved before ChanggePlayerDress, so the rebuild is expected to use
        // sword3020002.
        properties.weaponID = 3020002;
        PlayerPropertiesLoad.SetPlayerInfo(properties);
        bool changed = false;
        menu.ChanggePlayerDress(() => changed = true);
        // This uses == rather than Assert.Null, because the variable still holds the old reference
        // and only Object's equality can report it as gone.
        Assert.True(player == null);
        Frames(30);
        Assert.True(changed);
        Assert.Equal("sword3020002 (Instance)", MaterialNames(UIGenneratePlayer.player)[1]);
        Assert.True(menu.gameObject.active);
        Assert.False(menu.rotatePlayerCtrl.rotateEnable);
    }

    /// <summary>
    /// Builds generation parameters for one side: placed under a new Place object at (1, 0, 2),
    /// turned 90 degrees about y, and starting in Move_Stance.
    /// </summary>
    static PlayersGeneratePara Para(PropertiesBase properties, bool isAI)
    {
        return new PlayersGeneratePara
        {
            playerConfig = Player.GetPlayerConfig(properties),
            parent = new GameObject("Place").transform,
            initPos = new Vector3(1, 0, 2),
            initRot = new Vector3(0, 90, 0),
            isAI = isAI,
            animationType = animation_type.Move_Stance,
            animationCtrl = Add<AnimationCtrl>("Ctrl"),
            PropertiesBase = properties,
            player = Add<Player>(isAI ? "AI" : "Human"),
        };
    }

    /// <summary>
    /// Creates a loader with one generator for the human side and one for the AI side, both as its
    /// children.
    /// </summary>
    static LoadingAssetsMangers Loader()
    {
        LoadingAssetsMangers loader = Add<LoadingAssetsMangers>("Loading");
        loader.myPlayerGenerator = Add<PlayerGenerator>("MyGenerator", loader.transform);
        loader.AIPlayerGenerator = Add<PlayerGenerator>("AIGenerator", loader.transform);
        return loader;
    }

    [Fact]
    public void FightCharactersAreBuiltWithTrailShadersTintAndPlace()
    {
        StartGame();
        LoadingAssetsMangers loader = Loader();
        PlayersGeneratePara human = Para(PlayerPropertiesLoad.GetPlayerInfo(), false);
        PlayersGeneratePara ai = Para(PlayerPropertiesLoad.GetCurrentAIInfo(), true);
        loader.CreatePlayer(human);
        loader.CreatePlayer(ai);
        Frames(30);

        Assert.True(human.isFinish && ai.isFinish);
        GameObject character = human.animationCtrl.charactorHolder;
        Assert.Same(human.parent, character.transform.parent);
        // Position x 1, z 2 and yaw 90 come straight from initPos and initRot set in Para.
        Assert.Equal((1f, 2f, 90f), (human.player.transform.position.x, human.player.transform.position.z, human.player.transform.eulerAngles.y));
        Assert.Equal(("zhongxin", "03"), (human.player.transformMiddleFront.name, human.player.transformShieldPoint.name));
        MeleeWeaponTrail trail = human.player.playerEffectCtrl.swooshTest._trail;
        Assert.Equal(("jian_Bone", "01", "02", "Swoosh01"), (trail.name, trail._base.name, trail._tip.name, trail._material.name));
        Assert.True(character.animation["Move_Stance"].enabled && character.renderer.useLightProbes);

        // Slot 1, the sword, is expected to get the custom shader, while slot 0 keeps Diffuse.
        Material sword = character.renderer.sharedMaterials[1];
        Assert.Equal("Custom/MyOpaque", sword.shader.name);
        Assert.Equal("Diffuse", character.renderer.sharedMaterials[0].shader.name);
        // _Cube names scene 1 here. The next test sets SceneID to 3 and expects Cubemap_Scene3,
        // along with a shininess of 1.5 where this one expects 1.6.
        Assert.Equal(("Cubemap_Scene1", "GameObject_BRDFTex1", "sword3020001"), (sword.GetTexture("_Cube").name, sword.GetTexture("_BRDFTex").name, sword.GetTexture("_MainTex").name));
        Assert.Equal(1.6f, sword.GetFloat("_Shininess"));
        // The stub's GetColor gives white for an unset property, so an r of 1 would hold even if
        // _Color were never set.
        Assert.Equal(1f, sword.GetColor("_Color").r);

        Material[] aiMaterials = ai.animationCtrl.charactorHolder.renderer.sharedMaterials;
        // The AI character is scaled to 1.1 and tinted per slot. Each expected channel is a byte
        // value over 255, for example 200/255, about 0.784, for the sword's red.
        Assert.Equal(1.1f, ai.animationCtrl.charactorHolder.transform.localScale.x);
        Assert.Equal((200 / 255f, 100 / 255f, 30 / 255f), (aiMaterials[1].GetColor("_Color").r, aiMaterials[4].GetColor("_Color").r, aiMaterials[4].GetColor("_Color").b));
        Assert.Equal(120 / 255f, aiMaterials[2].GetColor("_Color").r);
        Assert.Equal(90 / 255f, aiMaterials[3].GetColor("_Color").g);

        // Clearing the loaded assets is expected to bring the download count back to 0.
        loader.ClearPlayersAsset();
        Assert.Equal(0, CharacterElement.DownloadCount);
    }

    [Fact]
    public void LowTiersKeepTheBuiltMaterialsAndTheMenuCharacterIsReused()
    {
        StartGame();
        // The tier is lowered before the menu figure is built, so that figure is what the fight
        // below can reuse.
        GameSystemSetting.systemPerformance = SystemPerformance.low_middle;
        UIGenneratePlayer menu = MenuPlayer();
        Frames(30);
        GameObject menuCharacter = UIGenneratePlayer.player;
        PlayersGeneratePara human = Para(PlayerPropertiesLoad.GetPlayerInfo(), false);
        Loader().CreatePlayer(human);
        // On this tier three frames are enough. The fight takes over the menu figure itself,
        // UIGenneratePlayer.player is cleared, and the sword keeps Diffuse.
        Frames(3);
        Assert.True(human.isFinish);
        Assert.Same(menuCharacter, human.animationCtrl.charactorHolder);
        Assert.Null(UIGenneratePlayer.player);
        Assert.Equal("Diffuse", menuCharacter.renderer.sharedMaterials[1].shader.name);

        // Switching to middle with SceneID 3 brings back the custom shader, the scene-3 cube map
        // and a shininess of 1.5.
        GameSystemSetting.systemPerformance = SystemPerformance.middle;
        PlayerPrefs.SetInt("SceneID", 3);
        PlayersGeneratePara again = Para(PlayerPropertiesLoad.GetPlayerInfo(), false);
        Loader().CreatePlayer(again);
        Frames(30);
        Material sword = again.animationCtrl.charactorHolder.renderer.sharedMaterials[1];
        Assert.Equal(("Custom/MyOpaque", "Cubemap_Scene3", 1.5f), (sword.shader.name, sword.GetTexture("_Cube").name, sword.GetFloat("_Shininess")));
    }

    [Fact]
    public void UpdateAllShadersGivesEachMeshTheShaderFoundByItsName()
    {
        GameObject root = new GameObject("Level");
        root.SetActive(false);
        MeshRenderer mesh = Add<MeshRenderer>("Rock", root.transform);
        // This shader is made with new, not through Shader.Find, so it is not the object the
        // stub's cache hands out for Custom/Rock.
        Material shared = new Material(new Shader { name = "Custom/Rock" }) { name = "Rock" };
        mesh.sharedMaterials = new[] { shared };
        root.AddComponent<UpdateAllShaders>();
        root.SetActive(true);
        // The stub's Shader.Find returns the same cached object for a name, so two separate calls
        // can be compared with Assert.Same.
        Assert.Same(Shader.Find("Custom/Rock"), mesh.sharedMaterials[0].shader);
        // The mesh now holds a copy whose name fits the one Renderer.material makes for slot 0,
        // while the shared material keeps its own shader.
        Assert.Equal("Rock (Instance)", mesh.sharedMaterials[0].name);
        Assert.NotSame(Shader.Find("Custom/Rock"), shared.shader);
    }
}
