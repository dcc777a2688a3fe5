using UnityEngine;

public class senss : MonoBehaviour
{
    [Range(50f,500f)]
    public float sens;
    public Transform body;
    float xrot;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float xa = Input.GetAxisRaw("Mouse X") * sens * Time.deltaTime;
        float ya = Input.GetAxisRaw("Mouse Y") * sens * Time.deltaTime;

        // Mouse Y is subtracted so moving the mouse up tilts the view up.
        xrot -= ya;
        // Clamping to plus or minus 80 degrees keeps the camera from flipping over.
        xrot= Mathf.Clamp(xrot, -80, 80);
        transform.localRotation =Quaternion.Euler(xrot , 0f, 0f);
        // Yaw turns the body, and the camera pitches locally on top of it.
        body.Rotate(Vector3.up * xa);
    }
}
