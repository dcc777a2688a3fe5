// The start: does the engine's part. Builds the scene, starts it, plays a frame a typed line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static void Main()
    {
        GameObject ground = new("ground");
        // Layer 8 is the one bit set in walk.mask below, so the ground is what Physics.CheckSphere
        // finds under the feet, while the coins on layer 0 never count.
        ground.layer = 8;
        ground.transform.position = new Vector3(0, -0.5f, 0);
        // A centre at y = -0.5 with height 1 puts the top of the ground at y = 0.
        ground.AddComponent<Collider>().size = new Vector3(100, 1, 100);

        GameObject player = new("player");
        player.transform.position = new Vector3(0, 1, 0);
        // A centre at y = 1 with height 2 puts the player's bottom at y = 0, on the ground, and
        // the feet child at local -1 also lands at world y = 0.
        player.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
        player.AddComponent<AudioSource>();
        hark walk = player.AddComponent<hark>();
        walk.hiz = 5;
        walk.jump = 2;
        walk.gravity = -9.81f;
        walk.betwen_steps = 0.5f;
        walk.mask.value = 1 << 8;
        walk.steps_sound = "step1 step2 step3 step4 jump coin".Split().Select(n => new AudioClip { name = n }).ToArray();
        walk.ground = new GameObject("feet").transform;
        walk.ground.parent = player.transform;
        walk.ground.localPosition = new Vector3(0, -1, 0);
        walk.puan = new GameObject("puan").AddComponent<Text>();
        walk.kar = new GameObject("kar");

        GameObject cam = new("camera");
        cam.transform.parent = player.transform;
        senss look = cam.AddComponent<senss>();
        look.sens = 100;
        look.body = player.transform;
        cam.AddComponent<mouse_visib>();
        cam.AddComponent<cikis>();
        cam.AddComponent<AudioSource>().clip = new AudioClip { name = "click" };
        Light light = cam.AddComponent<Light>();
        cam.AddComponent<fener>().light = light;

        Transform first = null;
        for (int i = 0; i < 17; i++)
        {
            GameObject coin = new("coin");
            coin.tag = "coin";
            // The coins sit at z = 2, 4, … 34, one every 2 units straight ahead of the player.
            coin.transform.position = new Vector3(0, 1, 2 + 2 * i);
            coin.AddComponent<Collider>().isTrigger = true;
            coin.AddComponent<coin_script>().roth = 3;
            first ??= coin.transform;
        }

        // Start reaches every component once, before the first frame.
        Send("Start");
        Console.WriteLine($"cursor {Cursor.visible} {Cursor.lockState}");
        string line;
        // Play stops at the end of input or once something calls Application.Quit.
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            // A line such as "Vertical=1,Space" gives {Vertical: 1, Space: 1}: a name without '='
            // counts as 1, and a name given twice makes ToDictionary throw.
            Input.values = line.Split(',').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p.Length > 1 ? float.Parse(p[1]) : 1);
            Send("Update");
            Console.WriteLine($"player {player.transform.position:F2} look {cam.transform.forward:F2} coin {first.forward:F2} light {light.enabled} coins {walk.puan.text} kar {walk.kar.transform.position:F2}");
        }
    }

    // Skips the objects destroyed meanwhile.
    static void Send(string method)
    {
        // ToArray copies the list first, so a Destroy during the pass cannot break the
        // enumeration.
        foreach (GameObject obj in GameObject.all.ToArray().Where(GameObject.all.Contains))
        {
            obj.SendMessage(method);
        }
    }
}
