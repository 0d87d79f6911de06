// Stand-in for the asset-bundle character builder: from a config "base|part|part..." it builds a
// placeholder character with the rig bones, an Animation with a clip per animation_type and a
// renderer whose first material is the body and the others the parts' instances. Each stage is
// ready one frame after it is asked for, as a download would be.
using System;
using UnityEngine;

public class CharacterGenerator
{
    private static readonly string[] bones =
    {
        "Line001/zhongxin/jizhui1/jizhui2/jizhui3/jian_right/right1/right2/shou_right/jian_Bone/01",
        "Line001/zhongxin/jizhui1/jizhui2/jizhui3/jian_right/right1/right2/shou_right/jian_Bone/02",
        "Line001/zhongxin/jizhui1/jizhui2/jizhui3/jian_left/left1/left2/dun_Bone/03",
    };

    private readonly string[] parts;
    private readonly int createdFrame = Time.frameCount;

    private CharacterGenerator(string config)
    {
        parts = config.Split('|');
        CharacterElement.Remember(config);
    }

    public static bool ReadyToUse { get { return Time.frameCount > 0; } }

    public static CharacterGenerator CreateWithConfig(string config)
    {
        return new CharacterGenerator(config);
    }

    public bool CharacterBaseConfigReady { get { return Time.frameCount > createdFrame; } }

    public bool CharacterUnitsConfigReady { get { return Time.frameCount > createdFrame + 1; } }

    public bool ConfigReady { get { return CharacterUnitsConfigReady; } }

    public GameObject GenerateBase()
    {
        GameObject root = new GameObject(parts[0]);
        foreach (string path in bones)
        {
            Transform parent = root.transform;
            foreach (string bone in path.Split('/'))
            {
                Transform child = parent.FindChild(bone);
                if (child == null)
                {
                    child = new GameObject(bone).transform;
                    child.parent = parent;
                }
                parent = child;
            }
        }
        Animation animation = root.AddComponent<Animation>();
        foreach (string clip in Enum.GetNames(typeof(animation_type)))
        {
            animation.AddClip(new AnimationClip { name = clip }, clip);
        }
        return root;
    }

    public GameObject GenerateUnits(GameObject character, bool separateLoad)
    {
        Renderer renderer = character.AddComponent<Renderer>();
        renderer.sharedMaterials = new Material[parts.Length];
        renderer.sharedMaterials[0] = new Material(Shader.Find("Diffuse")) { name = parts[0] };
        for (int i = 1; i < parts.Length; i++)
        {
            renderer.sharedMaterials[i] = new Material(Shader.Find("Diffuse")) { name = parts[i] + " (Instance)" };
            renderer.sharedMaterials[i].SetTexture("_MainTex", new Texture { name = parts[i] });
        }
        return character;
    }

    public GameObject Generate(bool separateLoad)
    {
        return GenerateUnits(GenerateBase(), separateLoad);
    }

    /// <summary>Nothing of this stand-in's is held in a bundle, so there is nothing to free.</summary>
    public void UnLoadAssetBundle()
    {
    }
}

/// <summary>Stand-in for the character builder's element cache of downloads.</summary>
public class CharacterElement
{
    private static readonly System.Collections.Generic.List<string> wwws = new System.Collections.Generic.List<string>();

    public static int DownloadCount { get { return wwws.Count; } }

    internal static void Remember(string config)
    {
        wwws.Add(config);
    }

    public static void ClearWWWs()
    {
        wwws.Clear();
    }
}
