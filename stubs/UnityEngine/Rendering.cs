// Stand-in for the Unity engine's rendering and sound types: plain holders, nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        public static int globalMaximumLOD = int.MaxValue;

        /// <summary>
        /// Any name gives a shader in this stub, created and cached on first request, while Unity's
        /// Shader.Find gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader shader;
            if (!shaders.TryGetValue(name, out shader))
            {
                shader = new Shader { name = name };
                shaders[name] = shader;
            }
            return shader;
        }
    }

    public class Texture : Object
    {
    }

    public class Cubemap : Texture
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Shader shader;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            textures = new Dictionary<string, Texture>(source.textures);
            colors = new Dictionary<string, Color>(source.colors);
            floats = new Dictionary<string, float>(source.floats);
        }

        public Texture GetTexture(string propertyName)
        {
            Texture texture;
            return textures.TryGetValue(propertyName, out texture) ? texture : null;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            textures[propertyName] = texture;
        }

        public Color GetColor(string propertyName)
        {
            Color color;
            return colors.TryGetValue(propertyName, out color) ? color : new Color(1, 1, 1);
        }

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }

        public float GetFloat(string propertyName)
        {
            float value;
            return floats.TryGetValue(propertyName, out value) ? value : 0;
        }

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];
        public bool useLightProbes;

        /// <summary>The first material, copied for this renderer alone on first use.</summary>
        public Material material
        {
            get
            {
                if (!sharedMaterials[0].name.EndsWith(" (Instance)"))
                {
                    sharedMaterials[0] = new Material(sharedMaterials[0]) { name = sharedMaterials[0].name + " (Instance)" };
                }
                return sharedMaterials[0];
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        /// <summary>
        /// This stub stores the clip in clip. Unity's PlayOneShot plays the clip and leaves the
        /// source's clip unchanged.
        /// </summary>
        public void PlayOneShot(AudioClip audioClip)
        {
            clip = audioClip;
        }
    }

    /// <summary>A download that is done one frame after it starts; its bundle gives blank assets.</summary>
    public class WWW
    {
        private readonly int startFrame = Time.frameCount;

        public WWW(string url)
        {
            assetBundle = new AssetBundle { name = System.IO.Path.GetFileNameWithoutExtension(url) };
        }

        public bool isDone { get { return Time.frameCount > startFrame; } }

        public AssetBundle assetBundle { get; private set; }
    }

    public class AssetBundle : Object
    {
        public AssetBundleRequest LoadAsync(string name, System.Type type)
        {
            Object asset = type == typeof(Material)
                ? new Material(Shader.Find("Diffuse"))
                : (Object)System.Activator.CreateInstance(type);
            asset.name = name;
            return new AssetBundleRequest { asset = asset };
        }

        /// <summary>
        /// The argument is ignored here and only the bundle is marked destroyed. Unity's
        /// Unload(true) also destroys the objects loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            destroyed = true;
        }
    }

    public class AssetBundleRequest
    {
        private readonly int startFrame = Time.frameCount;

        public Object asset;

        public bool isDone { get { return Time.frameCount > startFrame; } }
    }
}
