/*
 * At start, builds a 6 by 6 quad at z = 1 and gives it the vertex-colour material. Its top
 * vertices carry topColor and its bottom vertices bottomColor, so the shader blends a vertical
 * gradient between them.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class GradientBackground : MonoBehaviour {
	
	public Color topColor = Color.blue;
	public Color bottomColor = Color.white;
	
	// Use this for initialization
	void Start () {
		Mesh mesh = new Mesh();
		
		mesh.vertices = new[] {
			new Vector3(-3.0f, 3.0f, 1.0f), new Vector3(3.0f, 3.0f, 1.0f),
				new Vector3(-3.0f, -3.0f, 1.0f), new Vector3(3.0f, -3.0f, 1.0f)
		};
		
		mesh.colors = new[] {topColor, topColor, bottomColor, bottomColor};
		
		// The indices 0-1-2 and 1-3-2 form the two triangles that cover the quad.
		mesh.triangles = new []{0, 1, 2, 1, 3 , 2};
		
		var mat = new Material(Shader.Find("tk2d/BlendVertexColor"));
			
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh;
		gameObject.renderer.material = mat;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
