/*
 * Pulses the alpha of the MeshRenderer's material between 0 and 1 at speed units per second,
 * reversing at each bound; Start removes the component when no renderer or material is found.
 */
using UnityEngine;

public class FadeInAndOut : MonoBehaviour {

	Material mat;
	public float speed = 3;
	/// <summary>
	/// Direction sign; -1 makes the first pass a fade-out from the material's current alpha.
	/// </summary>
	private float ort = -1;

	// Use this for initialization
	void Start () {
		MeshRenderer mesh = GetComponent<MeshRenderer> ();
		if (mesh != null) {
			mat = mesh.material;
			if(mat != null) {
				return;
			}
		}
		MyDebug.LogError("Null Exception");
		Destroy(this);
	}
	
	// Update is called once per frame
	void Update () {
		float alpha = speed * Time.deltaTime * ort;
		Color color = mat.color;
		color.a += alpha;

		if (color.a >= 1) {
			color.a   = 1;
			ort *= -1;
		}
		else if (color.a <= 0.0f) {
			color.a = 0.0f;
			ort *= -1;
		}

		mat.color = color;
	}
}
