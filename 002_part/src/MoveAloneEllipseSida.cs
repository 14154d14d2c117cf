/*
 * Moves the object along an ellipse with semi-axes a and b, advancing the angle sida by elapsed
 * seconds and translating along its tangent, scaled by ACpluseBS.
 */
using UnityEngine;

class MoveAloneEllipseSida : MonoBehaviour
{
    float sida;	//扇角，0~2PI
    float a = 100;
    float b = 100;

    void Update()
    {
	float temp=Time.deltaTime*1;
        sida += temp;
	
	temp*=ACpluseBS(sida);
	transform.Translate(new Vector3(-temp*a*Mathf.Sin(sida), temp*b*Mathf.Cos(sida)));

    }

    float ACpluseBS(float sida)
    {
	if(a==b)
	{
	    return 1;
	}
	return Mathf.Sqrt(Mathf.Pow(a*Mathf.Cos(sida),2)+Mathf.Pow(b*Mathf.Sin(sida),2))/Mathf.Sqrt(Mathf.Pow(a*Mathf.Sin(sida),2)+Mathf.Pow(b*Mathf.Cos(sida),2));
    }

}
