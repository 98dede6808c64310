/*
 * Keeps one of six vehicle objects active at a time and points the RCCCarCamera on MainCamera at
 * it. Start activates Vehicle1, and SwitchVehicle moves to the next vehicle in order, wrapping
 * from Vehicle6 back to Vehicle1.
 */
using UnityEngine;

public class VehiclesScript : MonoBehaviour {

    public GameObject Vehicle1;
    public GameObject Vehicle2;
    public GameObject Vehicle3;
    public GameObject Vehicle4;
    public GameObject Vehicle5;
    public GameObject Vehicle6;
    public GameObject MainCamera;
	// Use this for initialization
	void Start () {
        Vehicle1.SetActive(true);
        Vehicle2.SetActive(false);
        Vehicle3.SetActive(false);
        Vehicle4.SetActive(false);
        Vehicle5.SetActive(false);
        Vehicle6.SetActive(false);
        // The camera follows a transform, so it has to be retargeted every time the active vehicle
        // changes.
        MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle1.transform;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// The current vehicle is found by testing activeInHierarchy from Vehicle1 to Vehicle5, and the
    /// first match decides the branch. Each branch rewrites all six flags so that only the next
    /// vehicle is set active. Example: with Vehicle3 active, Vehicle4 is activated and the camera
    /// retargeted to it.
    /// </summary>
    public void SwitchVehicle()
    {
        if (Vehicle1.activeInHierarchy)
        {
            Vehicle1.SetActive(false);
            Vehicle2.SetActive(true);
            Vehicle3.SetActive(false);
            Vehicle4.SetActive(false);
            Vehicle5.SetActive(false);
            Vehicle6.SetActive(false);
            MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle2.transform;
        }
        else if (Vehicle2.activeInHierarchy)
        {
            Vehicle1.SetActive(false);
            Vehicle2.SetActive(false);
            Vehicle3.SetActive(true);
            Vehicle4.SetActive(false);
            Vehicle5.SetActive(false);
            Vehicle6.SetActive(false);
            MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle3.transform;
        }
        else if (Vehicle3.activeInHierarchy)
        {
            Vehicle1.SetActive(false);
            Vehicle2.SetActive(false);
            Vehicle3.SetActive(false);
            Vehicle4.SetActive(true);
            Vehicle5.SetActive(false);
            Vehicle6.SetActive(false);
            MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle4.transform;
        }
        else if (Vehicle4.activeInHierarchy)
        {
            Vehicle1.SetActive(false);
            Vehicle2.SetActive(false);
            Vehicle3.SetActive(false);
            Vehicle4.SetActive(false);
            Vehicle5.SetActive(true);
            Vehicle6.SetActive(false);
            MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle5.transform;
        }
        else if (Vehicle5.activeInHierarchy)
        {
            Vehicle1.SetActive(false);
            Vehicle2.SetActive(false);
            Vehicle3.SetActive(false);
            Vehicle4.SetActive(false);
            Vehicle5.SetActive(false);
            Vehicle6.SetActive(true);
            MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle6.transform;
        }
        else
        {
            // This else covers Vehicle6 being active, and also the case where none of Vehicle1 to
            // Vehicle5 is active in the hierarchy, such as under an inactive parent. Either way
            // the cycle restarts at Vehicle1.
            Vehicle1.SetActive(true);
            Vehicle2.SetActive(false);
            Vehicle3.SetActive(false);
            Vehicle4.SetActive(false);
            Vehicle5.SetActive(false);
            Vehicle6.SetActive(false);
            MainCamera.GetComponent<RCCCarCamera>().playerCar = Vehicle1.transform;
        }
    }
}
