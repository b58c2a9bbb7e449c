// The engine's part, played on the stand-in: the scene with the player, then a frame for each line of
// standard input, and a line of the player's state after each.
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// The scene list is static, so it is emptied first and each call of Main, as the tests
		// make, starts with only the objects made here.
		GameObject.all.Clear();
		// Ground sits at the origin on layer 8, the one bit set in WhatIsGround, so it lies at
		// distance zero from groundCheck unless the line holds "air".
		new GameObject("Ground").layer = 8;
		var player = new GameObject("Player") { tag = "Player" };
		var body = player.AddComponent<Rigidbody2D>();
		var anim = player.AddComponent<Animator>();
		var audio = player.AddComponent<AudioSource>();
		var look = player.AddComponent<Renderer>();
		var script = player.AddComponent<Testcharactercontrollerscript>();
		script.maxspeed = 10;
		script.jumpForce = 700;
		script.WhatIsGround.value = 1 << 8;
		script.groundCheck = new GameObject("groundCheck").transform;
		void Call(string name, params object[] args) =>
			script.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, args);
		Call("Start");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Numbers in the line add up into the axis: "0.5 -0.2" gives 0.3, and a line without
			// numbers gives 0.
			Input.values["Horizontal"] = words.Sum(w => float.TryParse(w, out var f) ? f : 0);
			Input.values["Jump"] = words.Contains("jump") ? 1 : 0;
			script.groundCheck.position = new(0, words.Contains("air") ? 5 : 0, 0);
			Call("FixedUpdate");
			foreach (var word in words.Where(w => w != "jump" && w != "air" && !float.TryParse(w, out _)))
			{
				// Other words name objects touched this frame, and a leading minus ends the touch,
				// so "-Enemy" sends an exit for the Enemy made by an earlier "Enemy".
				var tag = word.TrimStart('-');
				var touched = GameObject.Find(tag) ?? new GameObject(tag) { tag = tag };
				Call(word[0] == '-' ? "OnCollisionExit2D" : "OnCollisionEnter2D", new Collision2D { transform = touched.transform });
			}
			Call("Update");
			Time.time += Time.fixedDeltaTime;
			Vector2 v = body.velocity;
			Color c = look.material.color;
			Console.WriteLine($"velocity {v.x:F2} {v.y:F2} scale.x {script.transform.localScale.x} color {c.r} {c.g} {c.b}" +
				$" jumps {audio.plays} level {Application.loadedLevel} {string.Join(" ", anim.values)}" +
				$" scene {string.Join(" ", GameObject.all.Where(o => o).Select(o => o.name))}");
		}
	}
}
