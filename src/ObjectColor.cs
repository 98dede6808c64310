using UnityEngine;

public class ObjectColor : MonoBehaviour
{
    void OnSetColor( Color color )
    {    
        // The renderer's own copy of the shared material, made once, keeps the tint off other
        // objects using it.
        this.GetComponent<Renderer>( ).material.color = color;
    }


    void OnGetColor( ColorPicker picker )
    {
		picker.NotifyColor( GetComponent<Renderer>( ).material.color );    
    }


}
