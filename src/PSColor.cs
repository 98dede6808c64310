/*
 * Lets a color picker set and read the "_TintColor" shader property on the particle system's
 * renderer material.
 */
using UnityEngine;

public class PSColor : MonoBehaviour
{
    void OnSetColor( Color color )
    {
    	GetComponent<ParticleSystem>( ).GetComponent<Renderer>().material.SetColor("_TintColor", color);
    }
    
    void OnGetColor( ColorPicker picker )
    {
		picker.NotifyColor( GetComponent<ParticleSystem>( ).GetComponent<Renderer>().material.GetColor("_TintColor") );    
    }
}
