/*
 * Runs the scripts as a console simulation. It builds the scene objects and sends Start to each
 * one once. Then every input line becomes one frame: the line either fires an event or names held
 * keys, every scene object gets Update, the clock advances, and a status line is printed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// This is fixed, so every line is a 0.1 s frame, and a right-arrow frame moves the camera by speed
// × deltaTime = 0.5.
Time.deltaTime = 0.1f;
GameObject camera = new();
CamerController camerController = camera.AddComponent<CamerController>();
camerController.speed = 5f;
camerController.clampRight = 1f;
GameObject player = new();
player.AddComponent<CharacterController>();
player.AddComponent<TrailRenderer>();
SpriteRenderer sprite = player.AddComponent<SpriteRenderer>();
Collider2D playerCollider = player.AddComponent<Collider2D>();
GameObject gate = new GameObject { tag = "Periwinkle Blue" };
Collider2D gateCollider = gate.AddComponent<Collider2D>();
gate.AddComponent<GateCollision>();
GameObject exit = new();
exit.AddComponent<Collider2D>();
exit.AddComponent<OnExit>();
GameObject menu = new();
NextLevel nextLevel = menu.AddComponent<NextLevel>();
GameObject[] scene = { camera, player, gate, exit, menu };
foreach (GameObject gameObject in scene)
{
    gameObject.SendMessage("Start");
}

string line;
while ((line = Console.ReadLine()) != null)
{
    // The keys are cleared for each line, so a key counts as held only in the frame of the line
    // that names it.
    Input.keysHeld.Clear();
    if (line.StartsWith("circle "))
    {
        GameObject circle = new GameObject { tag = line.Substring(7) };
        circle.AddComponent<OnCollisionCircles>();
        // Circles are not in the scene array, so they never get Start or Update; each one only
        // fires this trigger with the player's collider.
        circle.SendMessage("OnTriggerEnter2D", playerCollider);
    }
    else if (line == "gate")
    {
        // This is read before the collision is sent, so if that collision makes the gate ignore
        // the player, only a later gate line reports passing.
        bool passes = Physics2D.GetIgnoreCollision(playerCollider, gateCollider);
        if (!passes)
        {
            gate.SendMessage("OnCollisionEnter2D", new Collision2D { collider = playerCollider });
        }
        Console.WriteLine(passes ? "The player passes through the gate." : "The gate stopped the player.");
    }
    else if (line == "exit")
    {
        exit.SendMessage("OnTriggerEnter2D", playerCollider);
    }
    else if (line.StartsWith("level "))
    {
        nextLevel.SceneLoader(int.Parse(line.Substring(6)));
    }
    else
    {
        // The line holds space-separated KeyCode names such as RightArrow. An unknown name makes
        // Enum.Parse throw, and an empty line holds no keys.
        Input.keysHeld.UnionWith(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>));
    }

    foreach (GameObject gameObject in scene)
    {
        gameObject.SendMessage("Update");
    }
    Time.time += Time.deltaTime;
    Vector3 position = player.transform.position;
    Console.WriteLine($"camera {camera.transform.position.x:0.##} | player ({position.x:0.##}, {position.y:0.##}) {player.tag} ({sprite.color.r:0.##}, {sprite.color.g:0.##}, {sprite.color.b:0.##}) | scene {SceneManager.GetActiveScene().buildIndex}");
}
