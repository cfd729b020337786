using UnityEngine;

public class VertexGizmos : MonoBehaviour {

	public int selectedGizmo;
	public Vector3 vertexPosition;

	/// <summary>
	/// Draws a red sphere of radius 0.1 at the selectedGizmo vertex and stores its world position;
	/// selectedGizmo must be within the mesh's vertex count.
	/// </summary>
	void OnDrawGizmos()
	{
		// Draw a red wire sphere at the selected vertex
		Vector3[] verticies = GetComponentInChildren<MeshFilter>().sharedMesh.vertices;
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(transform.TransformPoint(verticies[selectedGizmo]) , 0.1f);
		vertexPosition = transform.TransformPoint (verticies [selectedGizmo]);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
