using UnityEngine;

public class ObjectColor : MonoBehaviour
{
    void OnSetColor( Color color )
    {    
        // The renderer's own copy of the shared material, made once, keeps the tint off other
        // objects using it.
        Material mat = this.GetComponent<Renderer>( ).material;
		mat.color = color;
		this.GetComponent<Renderer>( ).material = mat;
    }


    void OnGetColor( ColorPicker picker )
    {
		picker.NotifyColor( GetComponent<Renderer>( ).material.color );    
    }


}
