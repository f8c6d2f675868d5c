/*
 * Swings the child rudder back and forth about its local z axis, starting from its initial angle,
 * while spinning the pinwheel about its x axis. Awake finds both transforms and records the
 * starting angle. Update flips the speed's sign at either edge of the band.
 */
using UnityEngine;

public class rustic_windmill : MonoBehaviour {

public float RudderRotationSpeed;
public float RudderRotationWidth;
public float PinwheelRotationSpeed;
private Transform Rudder;
private Transform Pinwheel;
private float RudderRangeCompare1;
private float RudderRangeCompare2;

    void Awake ()
    {	
    Rudder = transform.FindChild("Stand").FindChild("Rudder");
    Pinwheel = Rudder.FindChild("Pinwheel");
    // This is the lower edge of the band. The upper edge is this plus RudderRotationWidth, so a
    // start of 10 and width of 30 gives 10 to 40.
    RudderRangeCompare1 = Rudder.localEulerAngles.z;
    }

	void Start () 
	{

    }
	
	// Update is called once per frame
	void Update () 
	{
        RudderRangeCompare2 = Rudder.localEulerAngles.z;
	    if (RudderRangeCompare2 > RudderRangeCompare1 + RudderRotationWidth)
	    {
	        // Past the upper bound, turn back down and step back within the same frame.
	        RudderRotationSpeed = -Mathf.Abs(RudderRotationSpeed);
            Rudder.Rotate(0, 0, RudderRotationSpeed * Time.deltaTime);
        }

        else if (RudderRangeCompare2 < RudderRangeCompare1)
        {
            // Below the start angle, the speed is forced positive so the rudder turns back up.
            RudderRotationSpeed = Mathf.Abs(RudderRotationSpeed);
            Rudder.Rotate(0,0, RudderRotationSpeed * Time.deltaTime);
        }
        else
        {
            Rudder.Rotate(0,0, RudderRotationSpeed * Time.deltaTime);
        }

        // Pinwheel is a child of Rudder, so it spins while being carried along by the rudder's
        // swing.
        Pinwheel.Rotate(PinwheelRotationSpeed * Time.deltaTime , 0,0);
    }

    [ContextMenu("Reset to Safe Values")]
    void ResetSafeMotion()
    {
        RudderRotationSpeed = 1.5f;
        PinwheelRotationSpeed = 50f;
    }


    [ContextMenu("Make Windmill Still")]
    void MakeWindMillStill()
    {
        RudderRotationSpeed = 0;
        PinwheelRotationSpeed = 0;
    }
    }
