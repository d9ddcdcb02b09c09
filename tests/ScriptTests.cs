/*
 * Drives each script by hand through the stub engine: Make puts one component on a fresh tagged
 * object, Frame sets the held keys and sends Update, and other messages are sent directly. Time,
 * Input, Physics2D, SceneManager and the console are static, so a value one test sets stays set
 * for the next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one after another.
public class ScriptTests
{
    /// <summary>
    /// Each call makes a new object, so components made by separate calls never receive each
    /// other's messages.
    /// </summary>
    private static T Make<T>(string tag = "Untagged") where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    private static void Frame(Component component, params KeyCode[] keys)
    {
        Input.keysHeld.Clear();
        Input.keysHeld.UnionWith(keys);
        component.gameObject.SendMessage("Update");
    }

    [Fact]
    public void CameraPansUntilPastClampAndSpaceLogsItsStart()
    {
        CamerController camera = Make<CamerController>();
        camera.speed = 1f;
        camera.clampRight = 1f;
        camera.gameObject.SendMessage("Start");
        Time.deltaTime = 0.3f;
        // With speed 1 and 0.3 s frames, each step adds 0.3: 0.3, 0.6, 0.9, 1.2. Once the camera
        // is past the clamp of 1, it stays at 1.2 for the last two frames.
        for (int i = 0; i < 6; i++)
        {
            Frame(camera, KeyCode.RightArrow);
        }
        Assert.Equal(1.2f, camera.transform.position.x, 3);
        Frame(camera, KeyCode.LeftArrow);
        // Moving left is still allowed beyond the clamp: 1.2 − 0.3 = 0.9.
        Assert.Equal(0.9f, camera.transform.position.x, 3);
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Frame(camera, KeyCode.Space);
        // Start was sent at x = 0, which is the value Space is expected to log.
        Assert.Equal("0", output.ToString().Trim());
    }

    [Fact]
    public void CharacterMovesByAxesTimesSpeedAndDeltaTime()
    {
        CharacterController player = Make<CharacterController>();
        Time.deltaTime = 0.5f;
        Frame(player, KeyCode.RightArrow, KeyCode.DownArrow);
        // An axis of ±1 over 0.5 s gives 2.5 only with a speed of 5, which the expectation takes
        // as the default because the test never sets it.
        Assert.Equal(new Vector3(2.5f, -2.5f, 0f), player.transform.position);
    }

    [Fact]
    public void CircleGivesItsTagAndOnlyNamedTagsTheirColours()
    {
        Collider2D player = Make<Collider2D>();
        SpriteRenderer sprite = player.gameObject.AddComponent<SpriteRenderer>();
        TrailRenderer trail = player.gameObject.AddComponent<TrailRenderer>();
        OnCollisionCircles circle = Make<OnCollisionCircles>("OliveGreen");
        circle.gameObject.SendMessage("OnTriggerEnter2D", player);
        Color olive = new Color(128f / 255f, 128f / 255f, 0f, 1f);
        // Olive is 128/255 red and green, while the trail's end colour is expected to be white.
        Assert.Equal(("OliveGreen", olive, olive, new Color(1f, 1f, 1f, 1f)), (player.gameObject.tag, sprite.color, trail.startColor, trail.endColor));
        circle.gameObject.tag = "Crimson";
        circle.gameObject.SendMessage("OnTriggerEnter2D", player);
        // Crimson is copied as the tag but brings no colour, so the sprite keeps olive.
        Assert.Equal(("Crimson", olive), (player.gameObject.tag, sprite.color));
    }

    [Fact]
    public void GateLetsOnlyItsOwnTagThrough()
    {
        Collider2D gate = Make<Collider2D>("Periwinkle Blue");
        gate.gameObject.AddComponent<GateCollision>();
        Collider2D other = Make<Collider2D>("OliveGreen");
        Collider2D matching = Make<Collider2D>("Periwinkle Blue");
        gate.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = other });
        gate.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = matching });
        // The stub stores both orders of a pair, so asking with the gate second still finds it.
        Assert.Equal((false, true), (Physics2D.GetIgnoreCollision(other, gate), Physics2D.GetIgnoreCollision(matching, gate)));
    }

    [Fact]
    public void ExitLoadsSceneTwoAndMenuLoadsItsIndex()
    {
        Make<OnExit>().gameObject.SendMessage("OnTriggerEnter2D", Make<Collider2D>());
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Make<NextLevel>().gameObject.SendMessage("SceneLoader", 1);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
