// Plays the engine's part: builds the scene and plays its frames.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Example
{
    /// <summary>
    /// These are set by BuildScene, which every LoadScene(0) calls again, so after a reload they
    /// point to the new objects.
    /// </summary>
    static GameObject ground, finishLine, player, head;

    public static void Main()
    {
        Time.time = 0;
        // Scene 0 is BuildScene: LoadScene clears the objects and pending invokes, then calls it,
        // and the same happens when a script reloads the scene.
        SceneManager.buildSettings = new() { BuildScene };
        SceneManager.LoadScene(0);
        // Each input line is one frame, and the loop ends when ReadLine returns null at the end of
        // input.
        for (int frame = 1; Console.ReadLine() is string line; frame++)
        {
            // A key counts as held only in the frame whose line names it.
            Input.held.Clear();
            foreach (var word in line.Split())
            {
                if (word == "land")
                    player.SendMessage("OnCollisionEnter2D", new Collision2D());
                else if (word == "jump")
                    player.SendMessage("OnCollisionExit2D", new Collision2D());
                else if (word == "crash")
                    ground.SendMessage("OnTriggerEnter2D", head.GetComponent<Collider2D>());
                else if (word == "finish")
                {
                    // The head's collider is sent before the player's.
                    finishLine.SendMessage("OnTriggerEnter2D", head.GetComponent<Collider2D>());
                    finishLine.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
                }
                else if (Enum.TryParse(word, out KeyCode key))
                    Input.held.Add(key);
            }
            // Update runs before the clock advances, so the first frame's Update sees time 0 and
            // its line prints 0.1s.
            SceneManager.objects.ForEach(o => o.SendMessage("Update"));
            Time.time = frame / 10f;
            // This loops over a copy because a call may reload the scene, which clears invokes, or
            // schedule more; the Remove check skips calls that an earlier call in the same pass
            // already cleared.
            foreach (var invoke in MonoBehaviour.invokes.ToList())
            {
                if (invoke.due <= Time.time && MonoBehaviour.invokes.Remove(invoke))
                    invoke.call();
            }
            var spin = player.GetComponent<Rigidbody2D>().angularVelocity;
            Console.WriteLine($"{Time.time}s spin {spin} speed {ground.GetComponent<SurfaceEffector2D>().speed}");
        }
    }

    static void BuildScene()
    {
        // GetComponent returns the first component of a type, so the order of the types sets what
        // each lookup finds.
        ground = new GameObject(typeof(SurfaceEffector2D), typeof(AudioSource), typeof(Death));
        finishLine = new GameObject(typeof(AudioSource), typeof(Finish));
        player = new GameObject(typeof(Rigidbody2D), typeof(Collider2D), typeof(AudioSource), typeof(PlayerController),
            typeof(SnowFlakes)) { tag = "Player" };
        head = new GameObject(typeof(Collider2D)) { tag = "Head" };
        // Start is sent only once all four objects exist, so a Start can find the others with
        // FindObjectOfType.
        SceneManager.objects.ForEach(o => o.SendMessage("Start"));
    }
}
