/*
 * Each test drives the shared static engine frame by frame and reads the result from objects,
 * inventory, Animator bools and Engine.played. The constructor runs before every test: it clears
 * input, quit and heard clips, then loads the level, and the load wipes objects, contacts and
 * coroutines. Time.frames is never reset, so waits are measured from the current Time.time. Touch
 * and TouchAgain rely on Engine.Touch firing OnTriggerEnter only for pairs that were apart in the
 * previous frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's stand-in keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, then the rules that they rest on, all through the level as
/// the example builds it. Each test starts half a second into a fresh level, the welcome heard.
/// </summary>
public class JobTests
{
	public JobTests()
	{
		Scenes.Register();
		Input.axes.Clear();
		Input.buttons.Clear();
		Engine.quit = false;
		Engine.played.Clear();
		SceneManager.LoadScene(1);
		// The first frame only builds the level at its end, and Start runs in the second. The 0.6
		// s also outlasts the 0.5 s that Scenes gives each clip.
		JobTests.Run(0.6f);
	}

	[Fact]
	public void StartButtonLoadsTheLevel()
	{
		SceneManager.LoadScene(0);
		Engine.Frame();
		// The menu is found before its Start has run, because FindObjectOfType needs only an
		// active object. The click's load happens at the end of the next Frame.
		Object.FindObjectOfType<StartMenuManager>().OnStartGame_Click();
		Engine.Frame();
		Assert.Equal(1, Engine.scene);
		Assert.NotNull(Object.FindObjectOfType<PlayerController>());
	}

	[Fact]
	public void ArrowsTurnAndMoveThePlayerWhileGuardRuns()
	{
		Input.axes["Vertical"] = -1f;
		Input.axes["Horizontal"] = 1f;
		JobTests.Run(0.5f);
		// Heading is measured clockwise from +z, so 120 lies between +x at 90 and -z at 180, the
		// back-right that the axes hold.
		Assert.Equal(120f, Program.Heading(JobTests.Player), 1);
		Assert.Equal(3f, JobTests.Player.position.magnitude, 1);
		Animator guard = GameObject.Find("guard_mesh").GetComponent<Animator>();
		Assert.True(guard.GetBool("IsRunning"));
		Input.axes.Clear();
		Engine.Frame();
		Assert.False(guard.GetBool("IsRunning"));
	}

	[Fact]
	public void CameraEasesAboveAndBehindThePlayer()
	{
		JobTests.Player.position = new Vector3(10f, 0f, 10f);
		Engine.Frame();
		Vector3 camera = Object.FindObjectOfType<CameraController>().transform.position;
		Assert.InRange(camera.x, 0.5f, 5f);
		JobTests.Run(3f);
		camera = Object.FindObjectOfType<CameraController>().transform.position;
		// The expected place is the player plus the camera's starting offset of (0, 20, -8).
		// Comparing the one-decimal strings lets leftovers under 0.05 pass.
		Assert.Equal(new Vector3(10f, 20f, 2f).ToString(), camera.ToString());
	}

	[Fact]
	public void KeySpinsAndIsPickedUpWithItsHint()
	{
		Transform key = Object.FindObjectOfType<KeyPickup>().transform;
		float heading = Program.Heading(key);
		Engine.Frame();
		Assert.NotEqual(heading, Program.Heading(key));
		JobTests.Touch("Key");
		Assert.Equal(1, JobTests.Inventory.Keys);
		Assert.Equal("hint", Engine.played.Last().name);
		// Destroy only queues the object, and it leaves Engine.objects at the end of the contact's
		// frame, so it is gone by the time Touch returns.
		Assert.Null(Object.FindObjectOfType<KeyPickup>());
	}

	[Fact]
	public void GateOpensOnlyWithAKeyAndSpendsIt()
	{
		Animator gate = JobTests.Touch("Gate").GetComponent<Animator>();
		Assert.False(gate.GetBool("isOpening"));
		// Skip(1) passes over the welcome, so this shows that no clip played for the keyless
		// touch.
		Assert.Empty(Engine.played.Skip(1));
		JobTests.Inventory.Keys = 1;
		// TouchAgain is needed because the player still stands on the gate, and a lasting contact
		// fires no second OnTriggerEnter.
		JobTests.TouchAgain("Gate");
		Assert.True(gate.GetBool("isOpening"));
		Assert.Equal(0, JobTests.Inventory.Keys);
		Assert.Equal("openGate", Engine.played.Last().name);
		JobTests.Inventory.Keys = 1;
		// A third touch with a fresh key leaves the key unspent, so the gate opens only once.
		JobTests.TouchAgain("Gate");
		Assert.Equal(1, JobTests.Inventory.Keys);
	}

	[Fact]
	public void GoldAddsToScoreWithTheCoinSound()
	{
		JobTests.Touch("Gold");
		Assert.Equal(100, JobTests.Inventory.Gold);
		Assert.Equal("coinPickup", Engine.played.Last().name);
	}

	[Fact]
	public void FoodAddsToHealth()
	{
		int health = JobTests.Inventory.Health;
		JobTests.Touch("Food");
		Assert.Equal(health + 100, JobTests.Inventory.Health);
	}

	[Fact]
	public void PotionIsCollected()
	{
		JobTests.Touch("Potion");
		Assert.Equal(1, JobTests.Inventory.Potions);
		Assert.Null(Object.FindObjectOfType<PotionPickup>());
	}

	[Fact]
	public void HintShowsThenHides()
	{
		JobTests.Touch("Potion");
		Assert.True(GameObject.Find("HintCanvas").GetComponent<Canvas>().enabled);
		Assert.Equal("Collect potions to use magic.", GameObject.Find("HintText").GetComponent<Text>().text);
		JobTests.Run(1.9f);
		Assert.True(GameObject.Find("HintCanvas").GetComponent<Canvas>().enabled);
		// The hint is still up after 1.9 s plus the contact frame and down 0.2 s later, which puts
		// its time on screen at about 1.9 to 2.1 s.
		JobTests.Run(0.2f);
		Assert.False(GameObject.Find("HintCanvas").GetComponent<Canvas>().enabled);
	}

	[Fact]
	public void HudShowsKeysHealthAndScore()
	{
		JobTests.Inventory.Keys = 2;
		JobTests.Inventory.Gold = 30;
		Engine.Frame();
		Assert.Equal("Keys: 2", GameObject.Find("KeysText").GetComponent<Text>().text);
		Assert.Equal("Health: " + JobTests.Inventory.Health, GameObject.Find("HealthText").GetComponent<Text>().text);
		Assert.Equal("Score: 30", GameObject.Find("ScoreText").GetComponent<Text>().text);
	}

	[Fact]
	public void EffectPlaysItsClipOnlyWhenNothingPlays()
	{
		SoundEffectManager sounds = Object.FindObjectOfType<SoundEffectManager>();
		sounds.PlayEffect(SoundEffectManager.SoundEffects.GhostHurt);
		// Exit is asked for within the 0.5 s of ghostHurt and is dropped. After Run(0.5) isPlaying
		// is false, and the same request plays.
		sounds.PlayEffect(SoundEffectManager.SoundEffects.Exit);
		Assert.Equal(new string[] { "welcome", "ghostHurt" }, Engine.played.Select(clip => clip.name));
		JobTests.Run(0.5f);
		sounds.PlayEffect(SoundEffectManager.SoundEffects.Exit);
		Assert.Equal("exit", Engine.played.Last().name);
	}

	[Fact]
	public void SpawnerRaisesGhostsUntilASwordHitsIt()
	{
		int ghosts = JobTests.Ghosts().Length;
		JobTests.Run(4f);
		Assert.Equal(ghosts + 1, JobTests.Ghosts().Length);
		SwordSpawn swordSpawn = Object.FindObjectOfType<SwordSpawn>();
		// The copy's Start and its contact fall in the same Frame, since Frame sends Start before
		// Touch.
		Object.Instantiate(swordSpawn.flyingSword, GameObject.Find("GhostSpawner").transform.position, Quaternion.identity);
		Engine.Frame();
		Assert.Null(Object.FindObjectOfType<SpawnGhosts>());
		Assert.Null(Object.FindObjectOfType<Mover>());
	}

	[Fact]
	public void GhostWalksAtThePlayerAndHurtsItOnce()
	{
		GhostMovement ghost = JobTests.GhostAt(3f, 0f);
		Engine.Frame();
		// From (3, 0) the ghost faces the player at the origin, along -x, which Heading gives as
		// -90.
		Assert.Equal(-90f, Program.Heading(ghost.transform), 1);
		Assert.True(ghost.transform.position.x < 3f);
		int health = JobTests.Inventory.Health;
		ghost.transform.position = Vector3.zero;
		Engine.Frame();
		Assert.Equal(health - 10, JobTests.Inventory.Health);
		Assert.Equal("playerHurt", Engine.played.Last().name);
		Assert.True(ghost == null);
	}

	[Fact]
	public void SwordFliesAheadAndKillsAGhost()
	{
		GhostMovement ghost = JobTests.GhostAt(0f, 3f);
		Input.buttons.Add("Fire1");
		Engine.Frame();
		Input.buttons.Clear();
		Assert.Equal(new Vector3(0f, 0f, 1.5f).ToString(), Object.FindObjectOfType<Mover>().transform.position.ToString());
		JobTests.Run(0.2f);
		Assert.True(ghost == null);
		Assert.Null(Object.FindObjectOfType<Mover>());
		Assert.Equal(10, JobTests.Inventory.Gold);
		Assert.Equal("ghostHurt", Engine.played.Last().name);
	}

	[Fact]
	public void HeldFireThrowsOncePerRateOfFire()
	{
		JobTests.Player.position = new Vector3(-20f, 0f, 20f);
		Input.buttons.Add("Fire1");
		JobTests.Run(0.9f);
		Assert.Equal(2, Engine.objects.Count(thing => thing.GetComponent<Mover>() != null));
	}

	[Fact]
	public void MagicNeedsAPotionAndSpendsItOnTheGhostsNearby()
	{
		GhostMovement ghost = JobTests.GhostAt(4f, 0f);
		Input.buttons.Add("Fire2");
		Engine.Frame();
		Assert.False(ghost == null);
		// Find skips inactive objects, so null here means the particles are still hidden.
		Assert.Null(GameObject.Find("Particles"));
		Input.buttons.Clear();
		// A frame with Fire2 released refreshes Input.held at its end, so the next press counts as
		// new for GetButtonDown.
		Engine.Frame();
		JobTests.Inventory.Potions = 2;
		Input.buttons.Add("Fire2");
		JobTests.Run(0.1f);
		Assert.True(ghost == null);
		Assert.Equal(1, JobTests.Inventory.Potions);
		Assert.Equal("spell", Engine.played.Last().name);
		Assert.NotNull(GameObject.Find("Particles"));
		JobTests.Run(2f);
		Assert.Null(GameObject.Find("Particles"));
	}

	[Fact]
	public void LevelWelcomesThenHealthDecays()
	{
		Assert.Equal("welcome", Engine.played[0].name);
		int health = JobTests.Inventory.Health;
		JobTests.Run(3f);
		Assert.Equal(health - 3, JobTests.Inventory.Health);
	}

	[Fact]
	public void HealthDecayedToZeroLoadsTheStartMenu()
	{
		JobTests.Inventory.Health = 1;
		JobTests.Run(1f);
		Assert.Equal(0, Engine.scene);
	}

	[Fact]
	public void GhostThatEndsHealthLoadsTheStartMenuAndQuits()
	{
		JobTests.Inventory.Health = 10;
		JobTests.GhostAt(0f, 0f);
		Engine.Frame();
		Assert.Equal(0, Engine.scene);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ExitSpinsThePlayerThenLoadsAFreshLevel()
	{
		Transform player = JobTests.Player;
		Vector3 exit = JobTests.Touch("Exit").transform.position;
		Assert.Equal(exit.ToString(), player.position.ToString());
		Assert.Equal("exit", Engine.played.Last().name);
		JobTests.Run(0.5f);
		Assert.InRange(Program.Heading(player), 85f, 100f);
		JobTests.TouchAgain("Exit");
		JobTests.Run(1.1f);
		// The fresh level marked every old object gone, so the held Transform compares equal to
		// null, while JobTests.Player finds the new player at the origin.
		Assert.True(player == null);
		Assert.Equal(Vector3.zero.ToString(), JobTests.Player.position.ToString());
	}

	private static void Run(float seconds)
	{
		// The loop stops once Time.time reaches the end. Run(0.5f) is about 25 frames of 0.02 s,
		// and a span of zero or less runs none.
		for (float end = Time.time + seconds; Time.time < end;)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Sets the player on the named thing and runs the frame of the contact.
	/// </summary>
	private static GameObject Touch(string name)
	{
		GameObject thing = GameObject.Find(name);
		// The player stays on the thing afterwards, so touching the same thing again fires no new
		// contact.
		JobTests.Player.position = thing.transform.position;
		Engine.Frame();
		return thing;
	}

	/// <summary>
	/// Steps the player back to the start for a frame, then onto the named thing again.
	/// </summary>
	private static void TouchAgain(string name)
	{
		// The origin is far enough from the gate and the exit that the contact ends in this frame.
		JobTests.Player.position = Vector3.zero;
		Engine.Frame();
		JobTests.Touch(name);
	}

	private static GhostMovement[] Ghosts()
	{
		return Engine.objects.Select(thing => thing.GetComponent<GhostMovement>()).Where(ghost => ghost != null).ToArray();
	}

	/// <summary>
	/// The first ghost, set at that place.
	/// </summary>
	private static GhostMovement GhostAt(float x, float z)
	{
		// At least one ghost must be in the scene, or the index throws.
		GhostMovement ghost = JobTests.Ghosts()[0];
		ghost.transform.position = new Vector3(x, 0f, z);
		return ghost;
	}

	private static Transform Player
	{
		// The player is looked up each time, so after a reload this returns the new player.
		get { return GameObject.FindGameObjectWithTag("Player").transform; }
	}

	private static PlayerInventory Inventory
	{
		get { return Object.FindObjectOfType<PlayerInventory>(); }
	}
}
