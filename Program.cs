/*
 * Builds a ball with a Rigidbody and the player and goal scripts, plus three spheres tagged
 * GoalSphere, then runs one frame per line of standard input. Each frame calls Update once with
 * that line's keys. It then runs ten fixed steps that call FixedUpdate, add gravity, move the
 * ball, keep it at y 0.5 or above and report nearby active spheres to the goal. The ball's
 * position and the goal's two texts are then printed.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Vector3 p = new(0, 0.5f, 0);
GameObject ball = new();
ball.transform.position = p;
Rigidbody rb = ball.AddComponent<Rigidbody>();
PlayerController player = ball.AddComponent<PlayerController>();
player.speed = 10;
CollectGoal goal = ball.AddComponent<CollectGoal>();
goal.goalText = new();
goal.goalCompleted = new();
Collider[] spheres = { Sphere(0, 2), Sphere(2, 2), Sphere(2, 0) };
Collider Sphere(float x, float z)
{
    GameObject sphere = new() { tag = "GoalSphere" };
    sphere.transform.position = new(x, 0.5f, z);
    return sphere.AddComponent<Collider>();
}

// The engine calls the scripts' private messages by name.
void Send(object script, string message, params object[] args) =>
    script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args);

Send(player, "Start");
Send(goal, "Start");
string line;
while ((line = Console.ReadLine()) != null)
{
    // Keys go down in a frame with no fixed step, then are held for 10 steps of 0.02 s.
    Input.held = Input.down = line.Split().ToHashSet();
    Send(player, "Update");
    // Emptied after Update so FixedUpdate sees the keys as held but not as newly pressed.
    Input.down = new();
    for (int step = 0; step < 10; step++)
    {
        Send(player, "FixedUpdate");
        rb.velocity.y -= 9.81f * 0.02f;
        p += rb.velocity * 0.02f;
        if (p.y < 0.5f)
        {
            p.y = 0.5f;
            rb.velocity.y = 0;
        }
        ball.transform.position = p;
        foreach (Collider sphere in spheres)
        {
            Vector3 at = sphere.transform.position;
            // Touching is tested on x and z only: a ball at (1.2, 0.5, 1.5) meets the sphere at
            // (2, 0.5, 2), since both gaps are at most 1.
            if (sphere.gameObject.activeSelf && Math.Abs(at.x - p.x) <= 1 && Math.Abs(at.z - p.z) <= 1)
            {
                Send(goal, "OnTriggerEnter", sphere);
            }
        }
    }
    Console.WriteLine($"ball at ({p.x:0.0}, {p.y:0.0}, {p.z:0.0}); {goal.goalText.text}; {goal.goalCompleted.text}");
}
