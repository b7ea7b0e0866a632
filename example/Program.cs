/*
 * Plays a scripted run of one level and prints component state twice. Four integer arguments, or
 * 1, 1, 0 and 3 otherwise, set the saved level and car choices and the finish line's count. The
 * run then sends a bullet hit, a lock-zone entry and a speed-up collision and zeroes player
 * health, then revives the player and has the cube enter the finish.
 */
using System.Linq;
using UnityEngine;
using static System.Console;

// Arguments: selected level, unlocked level, selected car, objectives reached.
var values = args.Length == 4 ? args.Select(int.Parse).ToArray() : new[] { 1, 1, 0, 3 };
PlayerPrefs.SetInt("SelectedLevel", values[0]);
PlayerPrefs.SetInt("UnlockedLevel", values[1]);
PlayerPrefs.SetInt("selected_car", values[2]);
var level = new Level();
level.finish.count = values[3];
level.Play(0.1f);
level.Enter(level.bullet, level.opponent);
level.Enter(level.zone, level.player);
level.Collide(level.speed, level.player);
level.player.health = 0;
level.Play(1.1f);
WriteLine($"car {level.car.index_number}, opponent health {level.opponent.health}, " +
    $"lock image {level.zone.lock_image.activeSelf}, fail screen {level.player.LevelFail.activeSelf}");
level.player.revive();
level.Enter(level.finish, level.cube);
level.Play(0.6f);
WriteLine($"revived health {level.player.health}, LevelComplete {level.finish.LevelComplete.activeSelf}, " +
    $"LevelFail2 {level.player.LevelFail2.activeSelf}, unlocked level {PlayerPrefs.GetInt("UnlockedLevel")}");
