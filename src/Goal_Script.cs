/*
 * Dents the mesh of red toward a Ball-tagged object while it stays inside this trigger. Start
 * caches the mesh's starting vertex positions. Each OnTriggerStay rebuilds the vertex array from
 * that cache: vertices within 3 units of the ball, on the side their normal faces, are pulled
 * toward it, and all others are restored.
 */
using UnityEngine;

public class Goal_Script : MonoBehaviour {
	public MeshFilter red;
	Vector3[] arrayOriginalVertices;

    // Use this for initialization
    private void Start () {
		// The cache holds the rest shape, and offsets are always computed from it rather than from
		// moved vertices, so dents do not build up across frames.
		arrayOriginalVertices = new Vector3[red.mesh.vertices.Length];
		for (int i = 0; i < red.mesh.vertices.Length; i++) {
			arrayOriginalVertices[i] = red.mesh.vertices[i];
		}
	}
	
	// Update is called once per frame
	private void Update () {
		
	}

	private void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Ball") {
			
		}
	}

    private void OnTriggerStay (Collider other)
    {
		if (other.gameObject.tag == "Ball") {
			//get vertices
			Mesh mesh = red.mesh;
			int vertexCount = mesh.vertexCount;
			Vector3[] vertices = mesh.vertices;

			for (int i = 0; i < vertexCount; i++) {	
		//getting worldspace coordinates
			Vector3 globalPos = red.transform.TransformPoint(arrayOriginalVertices[i]);

			float dist = (globalPos - other.transform.position).magnitude;

			// Distance is measured in world space, while the pull below uses local-space
			// positions.
			if (dist < 3f) {
				Vector3 localPos = red.transform.InverseTransformPoint(other.transform.position);

				Vector3 localVert = arrayOriginalVertices[i];

				Vector3 direction = localPos - localVert;
				
				bool dot = Vector3.Dot(direction, mesh.normals[i]) > 0;
				if(dot)
				{
					float power = 0;
					Color col = new Color(0,0,0);

					if (dist <= 3 && dist > 2) {
						power = 1.5f;
						col = Color.red;
					}
					if (dist <= 2 && dist > 1) {
						power = .5f;
						col = Color.green;
					}
					if (dist <= 1 && dist >= 0) {
						power = 0.1f;
						col = Color.blue;
					}   

					// The pull scales with 1/(dist+0.1). For example, at dist 0.9 the vertex moves
					// by direction/1.0, and at dist 2.9 by direction/3.0.
					Vector3 target = localVert + direction / (dist + 0.1f);

					vertices[i] = target ;
					 other.GetComponent<Rigidbody>().drag = 3;
				}
				else 
				{
					vertices[i] = arrayOriginalVertices[i];
				}
			}
			else {
				vertices[i] = arrayOriginalVertices[i];
			}
		}
		
		mesh.vertices = vertices;	
		}
	}
}
