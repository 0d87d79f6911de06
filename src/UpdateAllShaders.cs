using UnityEngine;

public class UpdateAllShaders : MonoBehaviour {

    /// <summary>
    /// Looks up each shader by its own name again so each material uses the shader found by
    /// Shader.Find.
    /// </summary>
    void Awake() {
        MeshRenderer[] meshrenderer = gameObject.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer mesh in meshrenderer) {
            // renderer.material makes a per-renderer copy of each material.
            mesh.renderer.material.shader = Shader.Find(mesh.renderer.material.shader.name);
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
