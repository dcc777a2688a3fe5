using UnityEngine;

public class coin_script : MonoBehaviour
{
    public float roth;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation is per frame, not scaled by deltaTime, so spin speed follows frame rate.
        transform.Rotate(0, roth, 0 ); 
    }
}
