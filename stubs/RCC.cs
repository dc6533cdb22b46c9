// Stand-in for the Realistic Car Controller asset (vehicle physics, not rebuilt): the parts the
// scripts set. The host sets a car's speed in km/h, as driving would.

public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour
{
	public float speed;
}

public class RCC_Camera : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform playerCar;
	public float distance, height;
}

public class RCC_UIController : UnityEngine.MonoBehaviour
{
}

public class RCC_Settings
{
	public enum ControllerType { Default, Mobile }

	public static RCC_Settings instance { get; } = new RCC_Settings();
	public ControllerType controllerType;
	public bool useSteeringWheelForSteering, useAccelerometerForSteering;
}
