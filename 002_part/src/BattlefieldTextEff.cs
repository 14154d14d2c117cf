/*
 * Moves its object upward at five units per second and destroys it once its age passes AgeMax
 * seconds.
 */
using UnityEngine;

public class BattlefieldTextEff : MonoBehaviour
{
	public float AgeMax = 1;
	
	float age;

	void Update ()
	{
		transform.Translate(Vector3.up * Time.deltaTime * 5);
		age += Time.deltaTime;
		if (age > AgeMax)
		{
			Destroy(this.gameObject);
		}
	}
}
