using UnityEngine;

/// <summary>Makes a panel from its prefab under a parent, named as the prefab, and removes it again.</summary>
public class UICreator
{
    /// <summary>Whether the wrapper's Hide destroys the panel it made.</summary>
    public bool willDestroy;
    private GameObject uiObject;

    public void createUI(Transform parent, string prefabPath)
    {
        GameObject prefab = Resources.Load(prefabPath) as GameObject;
        uiObject = (GameObject)Object.Instantiate(prefab);
        uiObject.name = prefab.name;
        uiObject.transform.parent = parent;
    }

    public void destroyUI()
    {
        if (uiObject != null)
        {
            Object.Destroy(uiObject);
            uiObject = null;
        }
    }
}
