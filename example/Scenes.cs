// The host's scenes, as Unity's editor would hold them: the build list in order, each scene's objects with the
// components, names and tags that the scripts look up, blank placeholders for the inspector's art, and the prefabs.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes {
	public static void Load (bool dino) {
		// Both modes share one build list, and only the builder behind scenes "1" to "6" changes,
		// so indices 3 to 8 all rebuild the same level.
		Action level = dino ? DinoLevel : Level;
		// Order sets the indices: PlayerLoop.Start loads index 0, "Health", and
		// Application.LoadLevel by name finds a scene's position in this array.
		PlayerLoop.BuildList = new (string, Action)[] { ("Health", Health), ("Menu", Menu), ("selection", Selection),
			("1", level), ("2", level), ("3", level), ("4", level), ("5", level), ("6", level) };
		// Name and tag pairs, read two at a time; for i = 2 the prefab "PIG" gets tag "P".
		string[] animals = { "GOAT", "G", "PIG", "P", "ZEBRA", "Z", "STAG", "S", "SHEEP", "SH" };
		for (int i = 0; i < animals.Length; i += 2) {
			PlayerLoop.AddPrefab (animals[i], animals[i + 1]);
		}
		// Five dinosaur prefabs, "Dino1" to "Dino5", all sharing the tag "Dino".
		for (int i = 1; i <= 5; i++) {
			PlayerLoop.AddPrefab ("Dino" + i, "Dino");
		}
	}

	static void Health () {
		Add<Health> (Make ("Health"));
		Add<StartAppBackPlugin> (Make ("StartApp"));
	}

	static void Menu () {
		GameObject menu = Make ("Menu");
		Add<MainManu> (menu);
		Add<Constant> (menu);
		Add<AudioSource> (menu);
	}

	static void Selection () {
		GameObject camera = Make ("Main Camera");
		Add<level_Selection> (camera);
		Add<AudioSource> (camera);
		// These objects carry the same tags as the animal prefabs, at fixed spots around the
		// camera.
		Make ("Goat", "G", new Vector3 (0, 0, 12));
		Make ("Pig", "P", new Vector3 (10, 0, 8));
		Make ("Zebra", "Z", new Vector3 (-12, 0, 6));
		Make ("Stag", "S", new Vector3 (14, 0, -4));
		Make ("Sheep", "SH", new Vector3 (-8, 0, -10));
	}

	static void Level () {
		GameObject master = Make ("GameMaster");
		Add<GameMaster> (master);
		Add<LevelCompeletedOrGameOver> (master);
		Add<AudioSource> (master);
		// Ten spawn points in a row at z = 40, with x running from 10 to 100.
		for (int i = 1; i <= 10; i++) {
			Add<DrawGizmozz> (Make ("spawnpoint_" + i, "Untagged", new Vector3 (10 * i, 0, 40)));
		}
		GameObject player = Make ("Player", "Player");
		Add<FPSInputController> (player);
		GameObject map = Make ("MapCamera", "Untagged", new Vector3 (0, 60, 0));
		Add<Camera> (map);
		PlayerRelative relative = Add<PlayerRelative> (map);
		relative.player = player;
		relative.PlayerRot = player;
		for (int i = 1; i <= 6; i++) {
			Make ("Rabbit" + i, "Rabbit", new Vector3 (-10 * i, 0, 20));
		}
	}

	static void DinoLevel () {
		GameObject master = Make ("DinoMaster");
		DinoMaster dinoMaster = Add<DinoMaster> (master);
		LevelCmpltGmOverDino levelEnd = Add<LevelCmpltGmOverDino> (master);
		Add<AudioSource> (master);
		for (int i = 1; i <= 22; i++) {
			Make ("SpawnPoint_" + i, "Untagged", new Vector3 (10 * i, 0, 50));
		}
		dinoMaster.player = Make ("Player", "Player");
		levelEnd.playerGun = Make ("Gun");
		Add<AudioSource> (Make ("Truck", "Truck", new Vector3 (5, 0, 0)));
	}

	/// <summary>
	/// The GameObject constructor adds the object to PlayerLoop.Objects, so it belongs to the scene
	/// that is being built.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", Vector3 position = default) {
		GameObject made = new GameObject (name);
		made.tag = tag;
		made.transform.position = position;
		return made;
	}

	// Adds the component with a blank placeholder, named after the field, in each field that holds art.
	static T Add<T> (GameObject owner) where T : Component, new() {
		T component = owner.AddComponent<T> ();
		// Only public fields are filled; for an AudioClip field named click, the blank clip is
		// named "click", so PlayOneShot records "sound click".
		foreach (FieldInfo field in typeof(T).GetFields ()) {
			Type type = field.FieldType;
			if (type == typeof(GUIStyle) || type == typeof(GUISkin) || type == typeof(AudioClip) || typeof(Texture).IsAssignableFrom (type)) {
				object blank = Activator.CreateInstance (type);
				// Each filled type has a public name field, either inherited from Object or
				// declared on GUIStyle.
				type.GetField ("name").SetValue (blank, field.Name);
				field.SetValue (component, blank);
			}
		}
		return component;
	}
}
