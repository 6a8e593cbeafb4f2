/*
 * Builds the start menu and the level straight into the engine's object list. Register maps scene
 * indices 0 and 1 to the two builders. Engine.Load calls the matching builder once it has cleared
 * the old scene, then sends Awake to everything built, and Start waits for the next Frame. The
 * level places its things at fixed spots on the y = 0 plane and sets the public fields that link
 * them.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, built in code as loading them would: the objects, the scripts of src/ on
/// them and the public fields that the inspector sets. The player starts at the origin facing +z.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The indices match LoadScene(0) in Program and LoadScene(1) in the tests, and Register
		// has to run before the first Frame that loads a scene.
		SceneManager.builders[0] = Scenes.StartMenu;
		SceneManager.builders[1] = Scenes.Level;
	}

	private static void StartMenu()
	{
		new GameObject("StartMenu").AddComponent<StartMenuManager>();
	}

	private static void Level()
	{
		GameObject player = Scenes.Trigger("Player", 0f, 0f);
		player.tag = "Player";
		player.AddComponent<PlayerController>();
		player.AddComponent<PlayerInventory>().Health = 100;
		player.AddComponent<Rigidbody>();
		Scenes.Child("guard_mesh", player, 0f).AddComponent<Animator>();
		// Child puts it 1.5 ahead on +z, so with the player at the origin the spawn point stands
		// at (0, 0, 1.5), where the tests expect a thrown sword.
		SwordSpawn swordSpawn = Scenes.Child("SwordSpawnPoint", player, 1.5f).AddComponent<SwordSpawn>();
		swordSpawn.particles = Scenes.Child("Particles", player, 0f);
		// While inactive, the particles get no messages and GameObject.Find misses them.
		swordSpawn.particles.SetActive(false);
		swordSpawn.flyingSword = Scenes.Prefab("FlyingSword", "Weapon");
		swordSpawn.flyingSword.AddComponent<Mover>().speed = 12f;
		swordSpawn.flyingSword.AddComponent<WeaponDamage>();
		swordSpawn.flyingSword.AddComponent<Collider>();

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0f, 20f, -8f);
		camera.AddComponent<CameraController>().target = player.transform;

		GameObject game = new GameObject("GameController");
		game.AddComponent<GameController>();
		game.AddComponent<AudioSource>();
		SoundEffectManager sounds = game.AddComponent<SoundEffectManager>();
		// Every public AudioClip field gets a blank clip named after the field and 0.5 s long. So
		// the heard names are the field names, and a clip counts as playing for 0.5 s.
		foreach (FieldInfo field in typeof(SoundEffectManager).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(sounds, new AudioClip { name = field.Name, length = 0.5f });
			}
		}
		game.AddComponent<UIHint>();
		game.AddComponent<UIKeyText>();
		game.AddComponent<GameOverManager>();
		game.AddComponent<Animator>();
		new GameObject("HintCanvas").AddComponent<Canvas>();
		foreach (string name in new string[] { "HintText", "KeysText", "HealthText", "ScoreText" })
		{
			new GameObject(name).AddComponent<Text>();
		}

		KeyPickup key = Scenes.Trigger("Key", 0f, 4f).AddComponent<KeyPickup>();
		key.rotationspeed = 2f;
		key.ShowHint = true;
		Scenes.Trigger("Gold", 4f, 0f).AddComponent<GoldPickup>().Amount = 100;
		Scenes.Trigger("Food", -4f, 0f).AddComponent<ItemPickup>().value = 100;
		Scenes.Trigger("Potion", 0f, -4f).AddComponent<PotionPickup>().showHint = true;
		Scenes.Trigger("Gate", 0f, 8f).AddComponent<OpenGate>().gameObject.AddComponent<Animator>();
		Scenes.Trigger("Exit", -8f, -8f).AddComponent<ExitSpin>().playerTransform = player.transform;

		GameObject spawner = Scenes.Trigger("GhostSpawner", 10f, 8f);
		spawner.AddComponent<DamageSpawn>();
		SpawnGhosts spawnGhosts = spawner.AddComponent<SpawnGhosts>();
		spawnGhosts.spawnLocation = Scenes.Child("GhostSpawnPoint", spawner, 1.5f).transform;
		spawnGhosts.spawnRate = 4f;
		spawnGhosts.ghost = Scenes.Prefab("Ghost", "Enemy");
		spawnGhosts.ghost.AddComponent<GhostMovement>().speed = 1.5f;
		spawnGhosts.ghost.AddComponent<GhostAttack>().Damage = 10;
		spawnGhosts.ghost.AddComponent<Collider>();
	}

	private static GameObject Place(string name, float x, float z)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, 0f, z);
		return thing;
	}

	/// <summary>
	/// A placed thing with a Collider, so that it meets the others.
	/// </summary>
	private static GameObject Trigger(string name, float x, float z)
	{
		GameObject thing = Scenes.Place(name, x, z);
		// With the default radius of 0.5 on both, two triggers meet when their centres are at most
		// 1.0 apart, so the key at (0, 4) starts 4 away from the player.
		thing.AddComponent<Collider>();
		return thing;
	}

	/// <summary>
	/// A child that stands ahead of its parent, which faces +z.
	/// </summary>
	private static GameObject Child(string name, GameObject parent, float ahead)
	{
		Vector3 at = parent.transform.position;
		// The offset is along world +z, and Transform.parent keeps the child's world place. So the
		// child stands ahead of its parent only while the parent is unturned, as it is at build
		// time.
		GameObject child = Scenes.Place(name, at.x, at.z + ahead);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// An original for Instantiate, kept out of the scene.
	/// </summary>
	private static GameObject Prefab(string name, string tag)
	{
		GameObject prefab = new GameObject(name);
		prefab.tag = tag;
		// The constructor put the object in Engine.objects. Removing it keeps it out of Live, Find
		// and FindObjectOfType, so it gets no Start, Update or contacts, while Instantiate still
		// copies its components memberwise, fields included.
		Engine.objects.Remove(prefab);
		return prefab;
	}
}
