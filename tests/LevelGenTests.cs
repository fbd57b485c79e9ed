// levelGen's rules, read off what it places: rooms named by their doors, the exit, its locked
// doors, enemies and pickups, over many seeds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests infer the layout from room names and positions alone. Each of 25 seeds generates a
/// zoop level, and the rules are checked on all of them.
/// </summary>
public class LevelGenTests : GameTest
{
	/// <summary>
	/// Door letter to grid step as (column, row); rows count along −z, so north is −1.
	/// </summary>
	static readonly Dictionary<char, int[]> steps = new Dictionary<char, int[]>
	{
		{ 'N', new[] { 0, -1 } }, { 'S', new[] { 0, 1 } }, { 'E', new[] { 1, 0 } }, { 'W', new[] { -1, 0 } },
	};

	static Tuple<int, int> Cell(GameObject o)
	{
		// Rooms lie 22 apart on x and 12 on z, with z negated so that south is the next row; for
		// example, (44, 0, −24) is cell (2, 2).
		return Tuple.Create((int)Math.Round(o.transform.position.x / 22), (int)Math.Round(-o.transform.position.z / 12));
	}

	static Tuple<int, int> Next(Tuple<int, int> cell, char door)
	{
		return Tuple.Create(cell.Item1 + steps[door][0], cell.Item2 + steps[door][1]);
	}

	/// <summary>
	/// Each room's doors, by cell, from the prefab that stands there (roomNSE, roomD for dead).
	/// </summary>
	static Dictionary<Tuple<int, int>, string> Rooms()
	{
		// "roomNSE(Clone)" gives "NSE", and a dead-end name loses its D. ToDictionary throws on a
		// repeated key, so two rooms in one cell fail the test.
		return Engine.Live().Where(o => o.name.StartsWith("room"))
			.ToDictionary(Cell, o => o.name.Substring(4).Replace("(Clone)", "").Replace("D", ""));
	}

	static IEnumerable<Dictionary<Tuple<int, int>, string>> Levels()
	{
		// 579 walks more than 19 rooms before its dead end
		foreach (int seed in Enumerable.Range(1, 24).Append(579))
		{
			// The sequence is lazy, so the caller's Tagged and Engine.Live calls in each loop pass
			// see this seed's level; the next Reset happens only when the loop asks for the next
			// item.
			Engine.Reset(seed);
			Host.Start("zoop");
			yield return Rooms();
		}
	}

	[Fact]
	public void EveryCellHasARoomWhoseDoorsMeetTheirNeighboursAndNoneLeavesTheGrid()
	{
		foreach (Dictionary<Tuple<int, int>, string> rooms in Levels())
		{
			Assert.Equal(35, rooms.Count);
			foreach (KeyValuePair<Tuple<int, int>, string> room in rooms)
				foreach (char door in room.Value)
				{
					string other;
					Assert.True(rooms.TryGetValue(Next(room.Key, door), out other), "door off the grid");
					// The neighbour must have the opposite door: N maps to S, S to N, E to W and W
					// to E, by the same position in the two strings.
					Assert.Contains("SNWE"["NSEW".IndexOf(door)], other);
				}
		}
	}

	[Fact]
	public void TheExitRoomHasTheLevelExitAndALockedDoorOnEachOfItsDoors()
	{
		foreach (Dictionary<Tuple<int, int>, string> rooms in Levels())
		{
			GameObject exit = Tagged("levelUp").Single();
			Vector3 centre = exit.transform.position;
			string doors = rooms[Cell(exit)];
			// There are as many locked doors in the level as the exit room has doors, so none
			// stand elsewhere.
			Assert.Equal(doors.Length, Tagged("aDoor").Length);
			foreach (char door in doors)
			{
				// Each locked door sits halfway to the neighbour, 11 on x or 6 on z (z negated as
				// in Cell), at height 2.3; for door E that is centre + (11, 2.3, 0).
				Vector3 at = centre + new Vector3(steps[door][0] * 11, 2.3f, -steps[door][1] * 6);
				Assert.Contains(Tagged("aDoor"), d => Vector3.Distance(d.transform.position, at) < 0.01f);
			}
		}
	}

	[Fact]
	public void EnemiesAndPickupsStandOnlyInRoomsReachableFromTheStartWithoutTheExit()
	{
		foreach (Dictionary<Tuple<int, int>, string> rooms in Levels())
		{
			Tuple<int, int> exit = Cell(Tagged("levelUp").Single());
			// Breadth-first search from cell (0, 0) that never enters the exit cell, so rooms
			// reachable only through the exit are left out.
			HashSet<Tuple<int, int>> reached = new HashSet<Tuple<int, int>> { Tuple.Create(0, 0) };
			Queue<Tuple<int, int>> next = new Queue<Tuple<int, int>>(reached);
			while (next.Count > 0)
			{
				Tuple<int, int> cell = next.Dequeue();
				foreach (Tuple<int, int> to in rooms[cell].Select(d => Next(cell, d)))
					if (!to.Equals(exit) && reached.Add(to))
						next.Enqueue(to);
			}
			GameObject[] placed = Engine.Live().Where(o => o.tag == "enemy" || o.tag.EndsWith("Pickup")).ToArray();
			Assert.NotEmpty(placed);
			Assert.All(placed, o => Assert.Contains(Cell(o), reached));
		}
	}

	[Fact]
	public void TurretsStandAtTheTurretsHeightAndWalkersAtTheWalkers()
	{
		foreach (Dictionary<Tuple<int, int>, string> rooms in Levels())
			foreach (GameObject enemy in Tagged("enemy"))
				Assert.Equal(enemy.name.Contains("Turret") ? 3.1f : 2f, enemy.transform.position.y);
	}

	[Fact]
	public void AGeneratorWhoseGridWasWidenedBuildsEveryColumn()
	{
		Open("zoop");
		levelGen wide = Engine.Prefab(Generator.gameObject).GetComponent<levelGen>();
		// Nine columns over the same 5 rows gives 45 new rooms, on top of the 35 of the scene's
		// own generator.
		wide.roomXLength = 9;
		UnityEngine.Object.Instantiate(wide, new Vector3(), Quaternion.identity);
		Assert.Equal(35 + 45, Engine.Live().Count(o => o.name.StartsWith("room")));
	}
}
