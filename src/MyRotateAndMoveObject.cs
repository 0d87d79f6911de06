using UnityEngine;

/// <summary>The menu's turning of the character: which object, seen from which camera, and whether it may turn.</summary>
public class MyRotateAndMoveObject : MonoBehaviour
{
	public Camera ReferenceCamera;
	public GameObject ctrlObject;
	public bool rotateEnable;
}
