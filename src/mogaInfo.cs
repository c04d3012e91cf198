/*
 * Adds a MogaInput component on Awake, then keeps static flags for whether a Moga controller is
 * connected and which hardware version it reports, checking again every three seconds.
 */
using UnityEngine;


[System.Serializable]
public class mogaInfo : MonoBehaviour 
{
    MogaInput Input;
    [System.NonSerialized]
    static public bool mogaConnected;
    [System.NonSerialized]
    static public int mogaType;

    public void Awake()
    {
        gameObject.AddComponent("MogaInput");
    }

    public void Start()
    {
        Input = gameObject.GetComponent(typeof(MogaInput)) as MogaInput;

        if (MogaInput.GetControllerState() == MogaControllerState.Connected)
        {
            mogaConnected = true;
            // mogaType is 1 for the beta hardware version and 2 for version 1; any other version
            // leaves the previous value, which is 0 before the first match.
            if (MogaInput.GetControllerSupportedVersion() == MogaVersion.MOGA_HARDWARE_V_1_0_BETA)
                mogaType = 1;
            else if (MogaInput.GetControllerSupportedVersion() == MogaVersion.MOGA_HARDWARE_V1)
                mogaType = 2;
        }
        else
            mogaConnected = false;

        // mogaCheck first runs one second after Start and then every three seconds, repeating the
        // same test as above.
        InvokeRepeating("mogaCheck", 1, 3);
    }

    public void Update()
    {

    }

    public void mogaCheck()
    {
        if (MogaInput.GetControllerState() == MogaControllerState.Connected)
        {
            mogaConnected = true;
            if (MogaInput.GetControllerSupportedVersion() == MogaVersion.MOGA_HARDWARE_V_1_0_BETA)
                mogaType = 1;
            else if (MogaInput.GetControllerSupportedVersion() == MogaVersion.MOGA_HARDWARE_V1)
                mogaType = 2;
        }
        else
            mogaConnected = false;

    }

}
