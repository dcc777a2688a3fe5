/*
 * Moves the player from input axes, applies jumping and gravity, plays footstep, jump and coin
 * sounds, and counts coin pickups. The grounded flag comes from a sphere check and is read by the
 * footstep and jump logic before it is refreshed, so those use the previous frame's value.
 */
using UnityEngine;
using UnityEngine.UI;
public class hark : MonoBehaviour
{
    CharacterController cont;
    Vector3 vel;
    bool isground;
    public Transform ground;
    public float hiz, jump, gravity;
    public float mef = 0.3f;
    public LayerMask mask;
    public AudioClip[] steps_sound;
    AudioSource my_step_sound;
    bool ismoving;
    public float betwen_steps;
    float timer;
    public GameObject kar;
    public float roth;
    public Text puan;
    public int coins;
    AudioSource my_sound;
    void Start()
    {
        cont = GetComponent<CharacterController>();
        my_step_sound = GetComponent<AudioSource>();
    }

    void Update()
    {
        float x = Input.GetAxis("Horizontal"), z = Input.GetAxis("Vertical");
        Vector3 move = transform.right * x + transform.forward * z;
        cont.Move(move * hiz * Time.deltaTime);

        if ((x != 0 || z != 0) && isground)
        {
            ismoving = true;
        }
        else
        {
            ismoving = false;
        }
        if (ismoving)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                timer = betwen_steps;
                // The integer range excludes 4, so steps pick clips 0 to 3. Index 4 is the jump
                // clip and index 5 is the coin clip, so the array needs at least six entries.
                my_step_sound.clip = steps_sound[Random.Range(0, 4)];
                my_step_sound.pitch = Random.Range(0.85f, 1.15f);
                my_step_sound.Play();
            }
        }
        else
        {
            timer = betwen_steps;
        }
        if (Input.GetKeyDown(KeyCode.Space) && isground)
        {
            // Gravity must be negative for the square root to be real. For example, jump 2 and
            // gravity -9.81 give about 7.67.
            vel.y += Mathf.Sqrt(jump * -3f * gravity);
            my_step_sound.clip = steps_sound[4];
            my_step_sound.Play();
        }
        isground = Physics.CheckSphere(ground.position, mef, mask);
        if (isground && vel.y<0)
        {
            // This stops downward speed from building up while standing.
            vel.y = 0;
        }
        vel.y += gravity*Time.deltaTime;
        cont.Move(vel * Time.deltaTime);
    }
    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "coin")
        {
            coins++;
            my_step_sound.clip = steps_sound[5];
            my_step_sound.Play();
            Destroy(col.gameObject);
            puan.text=coins.ToString()+" / 17" ;
            if (coins==17)
            {
                // Collecting the seventeenth coin moves kar to a fixed position.
                kar.transform.position = new Vector3(-198.5f, 20.26f, 504.62f);
            }
        }
    }
}
