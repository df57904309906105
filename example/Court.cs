// Plays the engine's part for Gate_Logic: builds the scene, calls each gate's Start, and sends the
// ball into the gate each letter names (L the left gate, R the right one).
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

public static class Court
{
    /// <summary>
    /// Looks up a non-public instance method by name and invokes it, so that private engine
    /// callbacks such as Start and OnTriggerEnter can be run; a misspelt name makes GetMethod
    /// return null and Invoke then throws.
    /// </summary>
    static void Call(Gate_Logic gate, string method, params object[] args)
    {
        typeof(Gate_Logic).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gate, args);
    }

    public static void Main(string[] args)
    {
        GameObject court = new GameObject("Court");
        new GameObject("Serve_Point").transform.parent = court.transform;
        GameObject camera = new GameObject("Main Camera");
        // The camera gets an AudioSource so that the GetComponent<AudioSource>() call in the final
        // summary finds one.
        camera.AddComponent<AudioSource>();
        GameObject restart = new GameObject("Restart");
        // Restart and fireworks start inactive, so their activeSelf values in the summary show
        // whether the game switched them on.
        restart.SetActive(false);
        GameObject fireworks = new GameObject("Fireworks");
        fireworks.SetActive(false);
        Gate_Logic left = new Gate_Logic
        {
            gameObject = new GameObject("Left Gate"),
            ExplosionPrefab = new GameObject("Explosion"),
            GameBallPrefab = new GameObject("GameBall"),
            bulletTimeController = new BulletTime(),
            scoreTextLeft = new TextMesh { text = "00" },
            scoreTextRight = new TextMesh { text = "00" },
            mainCamera = camera.AddComponent<Camera>(),
            textLeftWins = new Text { enabled = false },
            textRightWins = new Text { enabled = false },
            RestartButton = restart.AddComponent<Button>(),
            fireworkThrower = fireworks
        };
        // The right gate is a copy of the left one, as in the editor.
        Gate_Logic right = new Gate_Logic();
        // GetFields() returns only public fields, inherited ones included, so the right gate
        // shares the left gate's prefabs, camera, controller and text objects, and both gates
        // update the same score texts.
        foreach (FieldInfo field in typeof(Gate_Logic).GetFields())
        {
            field.SetValue(right, field.GetValue(left));
        }
        right.gameObject = new GameObject("Right Gate");
        right.isLeft = false;
        // Both gates are linked to each other before either Start runs.
        left.otherGate = right;
        right.otherGate = left;
        foreach (Gate_Logic gate in new[] { left, right })
        {
            // Each gate is parented to court before its Start, so Serve_Point sits beside both
            // gates under the same parent.
            gate.transform.parent = court.transform;
            Call(gate, "Start");
        }
        Object.Instantiate(left.GameBallPrefab);

        // All arguments are joined into one string, so "LL R" and "LLR" play the same three goals.
        foreach (char letter in string.Join("", args))
        {
            // FindLast takes the most recently made ball.
            GameObject ball = Object.scene.FindLast(o => o.name == "GameBall(Clone)");
            // Any letter other than 'L' goes to the right gate.
            Call(letter == 'L' ? left : right, "OnTriggerEnter", new Collider { gameObject = ball });
            WriteLine(left.scoreTextLeft.text + " : " + left.scoreTextRight.text);
        }
        if (left.gameSet)
        {
            WriteLine((left.textLeftWins.enabled ? "Left" : "Right") + " wins; fireworks " + fireworks.activeSelf
                + ", music " + left.mainCamera.GetComponent<AudioSource>().enabled + ", restart " + restart.activeSelf
                + ", bullet time " + left.bulletTimeController.Enabled);
        }
    }
}
