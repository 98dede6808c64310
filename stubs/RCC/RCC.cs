// Small replacement for the realistic car controller's parts that the game's scripts use: the
// steering settings, the car's speed (set by the host, as physics is not rebuilt) and the camera's
// target car.
using UnityEngine;

public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}
