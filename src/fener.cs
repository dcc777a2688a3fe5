using UnityEngine;

public class fener : MonoBehaviour
{
    public bool islight = true;
    public Light light;
    AudioSource my_sound;
    // Start is called before the first frame update
    void Start()
    {
        my_sound = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            // The key only flips the flag; Update copies it onto the light every frame.
            islight = !islight;
            // Needs an AudioSource on this object, or Play throws.
            my_sound.Play();
        }
        if (islight)
        {
            light.enabled = true;
        }
        else
        {
            light.enabled = false;
        }
    }
}
