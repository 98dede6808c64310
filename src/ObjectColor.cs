using UnityEngine;

public class ObjectColor : MonoBehaviour
{
    void OnSetColor( Color color )
    {    
        // Cloning the shared material keeps the tint off other objects using it.
        Material mat = (Material)new Material( this.GetComponent<Renderer>( ).sharedMaterial );
		mat.color = color;
		this.GetComponent<Renderer>( ).material = mat;
    }


    void OnGetColor( ColorPicker picker )
    {
		picker.NotifyColor( GetComponent<Renderer>( ).material.color );    
    }


}
