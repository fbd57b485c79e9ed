/*
 * Builds a random grid of rooms, walks a path through it and fills the reachable rooms with
 * enemies and items. Main first gives every cell a set of doors, encoded as a product of primes (2
 * north, 3 south, 5 east, 7 west), with rules that make neighbouring cells agree on shared doors.
 * It then walks from startX/startY through doors into untouched cells until it is stuck, and makes
 * that cell the end with a levelUp object and doors. AccessibleRooms flood-fills from the cell
 * before the end, and only the cells it reaches get enemies through spawnEnemy and a rolled item.
 * Start then picks one enemy-tagged object as the key holder, so it relies on Main having run
 * first.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]

public class levelGen : MonoBehaviour
{
    /// <summary>
    /// Room prefabs, one per door combination. Main picks among them by the cell's prime product,
    /// e.g. roomNE for 10 = 2*5 and roomD for the doorless value 1.
    /// </summary>
    public Transform roomN;
    public Transform roomS;
    public Transform roomE;
    public Transform roomW;
    public Transform roomNS;
    public Transform roomNE;
    public Transform roomNW;
    public Transform roomNSE;
    public Transform roomNSW;
    public Transform roomNEW;
    public Transform roomNSEW;
    public Transform roomSE;
    public Transform roomSW;
    public Transform roomSEW;
    public Transform roomEW;
    public Transform roomD;
    /// <summary>
    /// Enemy prefabs chosen by spawnEnemy: IDs 0 to 2 are the turrets and 3 to 6 the runners.
    /// </summary>
    public Transform rocketTurret;
    public Transform fireTurret;
    public Transform simpleTurret;
    public Transform badGuy;
    public Transform fireGuy;
    public Transform rocketGuy;
    public Transform chaser;
    /// <summary>
    /// Item and decoration prefabs. The item roll in Main gives each of them its own band of
    /// values.
    /// </summary>
    public Transform bubblePickUp;
    public Transform firePickUp;
    public Transform rocketPickUp;
    public Transform rockPickUp;
    public Transform spreadPickUp;
    public Transform soakerPickUp;
    public Transform pewPickUp;
    public Transform disintPickUp;
    public Transform vuvuPickUp;
    public Transform spcPickUp;
    public Transform spgPickUp;
    /// <summary>
    /// Placed at the centre of the cell where the walk ends, and tagged levelUp.
    /// </summary>
    public Transform levelUp;
    /// <summary>
    /// Door prefabs that addDoors puts on the open sides of the end cell: vertDoor on west and east
    /// sides, horizDoor on north and south sides.
    /// </summary>
    public Transform vertDoor;
    public Transform horizDoor;
    public Transform aPylon;
    public Transform aFootball;
    public Transform aCowboy;
    public Transform aViking;
    public Transform aPope;
    public Transform aSquid;
    public Transform aTophat;
    public Transform aSlug;
    public Transform redCap;
    public Transform grnCap;
    public Transform bluCap;
    public Transform prpCap;
    /// <summary>
    /// Exclusive upper bounds of the per-slot rolls. Item rolls of 102 or more place nothing, and
    /// enemy rolls at or above the enemyOptions count are passed on without mapping.
    /// </summary>
    public int itemGenSeed;
    public int enemyGenSeed = 12;

    /// <summary>
    /// World spacing between cell centres. Cell (x, y) sits at (x*Xspace, 0, -y*Yspace), so with
    /// the defaults cell (2, 1) is at (44, 0, -12).
    /// </summary>
    public int Xspace = 22;
    public int Yspace = 12;

    /// <summary>
    /// Grid size, read when Main sizes the arrays. startX and startY are used as indices, so they
    /// have to lie inside it.
    /// </summary>
    public int roomXLength = 7;
	public int roomYLength = 5;
	
	/// <summary>
	/// Per-cell scratch flags, reset for every cell Main fills. A false canBe flag forbids a door
	/// on that side, and a true need flag demands one to match a neighbour's door.
	/// </summary>
	private bool canBeN = true;
	private bool canBeS = true;
	private bool canBeE = true;
	private bool canBeW = true;
	 
	private bool needN = false;
    private bool needS = false;
    private bool needE = false;
    private bool needW = false;
	
	/// <summary>
	/// Pool of the 15 door products. It is filtered down for each cell and then rebuilt.
	/// </summary>
	private List<int> roomOptions = new List<int>();
	
	/// <summary>
	/// Cell where the walk begins and where the fallback enemy is placed.
	/// </summary>
	public int startX;
	public int startY;
	
	/// <summary>
	/// Set when the current candidate has already been removed, so a candidate is removed at most
	/// once even when several rules reject it. It is cleared after each candidate.
	/// </summary>
	public bool spliced = false;

    /// <summary>
    /// Door product for each cell, indexed [x][y]: 0 while unfilled, 1 for a dead room with no
    /// doors, otherwise a product of 2, 3, 5 and 7.
    /// </summary>
    private int[][] roomArray;
    
    /// <summary>
    /// Walk state per cell: 0 untouched, 1 walked, 3 reached by AccessibleRooms, 4 the end cell.
    /// The flood fill only passes into values below 2.
    /// </summary>
    private int[][] roomAccess;
    /// <summary>
    /// Counts only the enemies spawnEnemy actually instantiated. A count of zero triggers the
    /// fallback spawn.
    /// </summary>
    private int spawnedEnemyCount;
    private int reachableRooms;
   
    /// <summary>
    /// Each flag both adds its ID to enemyOptions in Main and gates the matching case in
    /// spawnEnemy.
    /// </summary>
    public bool canHaveLaserDudes = true;
    public bool canHaveFireDudes = true;
    public bool canHaveRocketDudes = true;
    public bool canHaveLaserTowers = true;
    public bool canHaveFireTowers = true;
    public bool canHaveRocketTowers = true;
    public bool canHaveChasers;
    /// <summary>
    /// Allowed enemy IDs, added in Main in the order 3, 4, 5, 0, 1, 2, 6 for whichever flags are
    /// set.
    /// </summary>
    public UnityScript.Lang.Array enemyOptions = new UnityScript.Lang.Array();

    private bool foundEnd;
    private int triedExits;
    /// <summary>
    /// Walker position, which addDoors also reads.
    /// </summary>
    private int checkX;
    private int checkY;
    /// <summary>
    /// Cell the walker left on its last move. The flood fill starts here.
    /// </summary>
    private int lastX;
    private int lastY;

    /// <summary>
    /// Picks a random entry of enemyOptions. That list only holds IDs whose flags were set when
    /// Main built it, so spawnEnemy spawns something as long as the flags have not changed since.
    /// </summary>
    public void spawnGuarantee(object runnerHeight, object turretHeight)
    {
    	int a;
    	a = Random.Range(0, enemyOptions.length);
    	spawnEnemy(enemyOptions[a], turretHeight, runnerHeight);
    }
    
    /// <summary>
    /// Maps an enemy ID to a prefab: IDs 0 to 2 place a turret at turretHeight and 3 to 6 place a
    /// runner at runnerHeight, each only if its flag allows. Any other ID, such as an unmapped roll
    /// of 7 or more, places nothing and leaves spawnedEnemyCount unchanged. Positions arrive boxed
    /// as object and are unboxed to Vector3.
    /// </summary>
    public void spawnEnemy(object enemyID, object turretHeight, object runnerHeight)
    {
    		switch (System.Convert.ToInt32(enemyID))
    		{
    			case 0:
    			if (canHaveLaserTowers){
    				Instantiate (simpleTurret, (Vector3)turretHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
    			break;
	    		
	    		case 1:
	    		if (canHaveFireTowers){
    				Instantiate (fireTurret, (Vector3)turretHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
	    		break;
	    		
	    		case 2:
	    		if (canHaveRocketTowers){
    				Instantiate (rocketTurret, (Vector3)turretHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
	    		break;
	    		
	    		case 3:
	    		if (canHaveLaserDudes){
    				Instantiate (badGuy, (Vector3)runnerHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
	    		break;
	    		
	    		case 4:
	    		if (canHaveFireDudes){
    				Instantiate (fireGuy, (Vector3)runnerHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
	    		break;
	    		
	    		case 5:
	    		if (canHaveRocketDudes){
    				Instantiate (rocketGuy, (Vector3)runnerHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
	    		break;
	    		
	    		case 6:
	    		if (canHaveChasers){
    				Instantiate (chaser, (Vector3)runnerHeight, Quaternion.identity);
    				spawnedEnemyCount += 1;
    			}
	    		break;
    		}
    }
    
    /// <summary>
    /// Tests each door prime against the cell's product and places a door on each open side: 11
    /// units west for 7, 11 east for 5, 6 south for 3 and 6 north for 2, which is half of each
    /// default spacing. For example, a cell holding 35 gets two vertical doors and no horizontal
    /// one.
    /// </summary>
    public void addDoors(object squareX, object squareY)
    {
    	int combinedSquare = roomArray[(int)squareX][(int)squareY];
    	
    	if (combinedSquare % 7 == 0){
    	 	// Positions come from checkX/checkY, not from squareX/squareY. Every call passes
    	 	// checkX and checkY, so the two always agree.
    	 	Instantiate (vertDoor, new Vector3 ((checkX*Xspace-11), 3.4f, (checkY*(0-Yspace))), Quaternion.identity);
    	}
    	
    	if (combinedSquare % 5 == 0){
    		Instantiate (vertDoor, new Vector3 ((checkX*Xspace+11), 3.4f, (checkY*(0-Yspace))), Quaternion.identity);
    	}
    	
    	if (combinedSquare % 3 == 0){
    		Instantiate (horizDoor, new Vector3 ((checkX*Xspace), 3.4f, (checkY*(0-Yspace)-6)), Quaternion.identity);
    	}
    	
    		
    	if (combinedSquare % 2 == 0){
    		Instantiate (horizDoor, new Vector3 ((checkX*Xspace), 3.4f, (checkY*(0-Yspace)+6)), Quaternion.identity);
    	}
    
    }
    
    /// <summary>
    /// Recursive depth-first flood fill along doors. It marks the cell 3, counts it in
    /// reachableRooms and recurses into each neighbour its product opens onto whose state is below
    /// 2, with north at y-1. No bounds checks are made; the generation rules never give an edge
    /// cell a door facing out of the grid, so the indices stay in range.
    /// </summary>
    public void AccessibleRooms(object beginX, object beginY)
    {
    	int combinedSquare = roomArray[(int)beginX][(int)beginY];
    	// Marked before recursing, so a neighbour leading back here does not enter this cell again
    	// and each cell is counted once.
    	roomAccess[(int)beginX][(int)beginY] = 3;
    	reachableRooms += 1;
    	print(beginX + "," + beginY + " reachable");
    	if (combinedSquare % 2 == 0 && roomAccess[(int)beginX][(int)beginY-1] < 2){
    		AccessibleRooms(beginX, (int)beginY-1);
    	}
    	if (combinedSquare % 3 == 0 && roomAccess[(int)beginX][(int)beginY+1] < 2){
    		AccessibleRooms(beginX, (int)beginY+1);
    	}
    	if (combinedSquare % 5 == 0 && roomAccess[(int)beginX+1][(int)beginY] < 2){
    		AccessibleRooms((int)beginX+1, beginY);
    	}
    	if (combinedSquare % 7 == 0 && roomAccess[(int)beginX-1][(int)beginY] < 2){
    		AccessibleRooms((int)beginX-1, beginY);
    	}
    
    }

    /// <summary>
    /// Reads what Main produced, so Main has to run first. It counts every object tagged enemy in
    /// the scene, not only those spawned here.
    /// </summary>
    public void Start()
    {
    	GameObject[] getAllEnemies;
    	getAllEnemies = GameObject.FindGameObjectsWithTag("enemy");
        print( getAllEnemies.Length + " dudes to kill");
        // Random.Range with int arguments excludes the upper bound, so keyHolder is a valid index
        // whenever at least one enemy exists. With zero tagged enemies, the indexing below throws.
        // The guaranteed spawn at the end of Main exists so that at least one enemy is present.
        int keyHolder = Random.Range(0, getAllEnemies.Length);
        print( "kill guy " + keyHolder);
        print( reachableRooms + " rooms reachable");
        // The chosen object needs an enemyHealth component for this call.
        getAllEnemies[keyHolder].GetComponent<enemyHealth>().setAsKeyMaster();
    }

    public void Main()
    {
    	
    	// Every non-empty combination of the four door primes, 15 values in all. For example, 210
    	// = 2*3*5*7 opens all four sides.
    	roomOptions.Add(2);
    	roomOptions.Add(3);
    	roomOptions.Add(5);
    	roomOptions.Add(7);
    	roomOptions.Add(6);
    	roomOptions.Add(10);
    	roomOptions.Add(14);
    	roomOptions.Add(30);
    	roomOptions.Add(42);
    	roomOptions.Add(70);
    	roomOptions.Add(15);
    	roomOptions.Add(21);
    	roomOptions.Add(105);
    	roomOptions.Add(35);
    	roomOptions.Add(210);
    	// Sized here, after the inspector has set roomXLength.
    	roomArray = new int[roomXLength][];
    	roomAccess = new int[roomXLength][];
    	for (int i = 0; i < roomXLength; i++){
	        roomArray[i] = new int[roomYLength];
	        roomAccess[i] = new int[roomYLength];
	    }
	    
	    // The order here fixes which ID a roll maps to. With every flag but chasers on, index 3
	    // gives ID 0, the laser turret.
	    if (canHaveLaserDudes)
	    	enemyOptions.Add(3);
    	if (canHaveFireDudes)
    		enemyOptions.Add(4);
    	if (canHaveRocketDudes)
    		enemyOptions.Add(5);
    	if (canHaveLaserTowers)
    		enemyOptions.Add(0);
    	if (canHaveFireTowers)
    		enemyOptions.Add(1);
    	if (canHaveRocketTowers)
    		enemyOptions.Add(2);
    	if (canHaveChasers)
    		enemyOptions.Add(6);
	    int j;
	    int k;
	    int l;
	    
	    // Fills cells column by column, x outer and y inner. When a cell is chosen, its west and
	    // north neighbours are already set and its east and south ones are still 0. A door opened
	    // toward an unfilled cell is matched later through that cell's needW or needN.
	    for (j = 0; j < roomXLength; j++){
	    	for (k = 0; k < roomYLength; k++){
	    		roomAccess[j][k] = 0;
	    		
	    		if (roomArray[j][k] == 0){
	        		canBeN = true;
 				 	canBeS = true;
 					 canBeE = true;
 					 canBeW = true;
 					 
 					 needN = false;
     				 needS = false;
     				 needE = false;
     				 needW = false;
	        		// West side: forbidden at the grid edge, required if the west neighbour has an
	        		// east door (5), and forbidden if that neighbour is filled without one.
	        		if (j == 0)
	        			canBeW = false;
		        		
		        	else if (roomArray[j-1][k] != 0)
	        			if (roomArray[j-1][k] % 5 == 0)
	        				needW = true;
	        			else
	        				canBeW = false;
		        		
		        	
		        	// East mirrors this, using x+1 and the neighbour's west door (7).
		        	if (j == roomXLength-1)
		        		canBeE = false;
		        	
		        	else if (roomArray[j+1][k] != 0)
		        		if (roomArray[j+1][k] % 7 == 0)
		        			needE = true;
		        		else
		        			canBeE = false;
		        	
		        	// North uses y-1 and requires a match with the neighbour's south door (3).
		        	if (k == 0)
		        		canBeN = false;
		        	
		        	else if (roomArray[j][k-1] != 0)
		        		if (roomArray[j][k-1] % 3 == 0)
		        			needN = true;
		        		else
		        			canBeN = false;
		        	
		        	// South uses y+1 and the neighbour's north door (2).
		        	if (k == roomYLength-1)
		        		canBeS = false;
		        	
		        	else if (roomArray[j][k+1] != 0)
		        		if (roomArray[j][k+1]% 2 == 0)
		        			needS = true;
		        		else
		        			canBeS = false;
		        	
	        		// Walks the pool backwards so RemoveAt(m-1) only shifts entries already
	        		// checked. A candidate is dropped if it opens a forbidden side or lacks a
	        		// required one. For example, at cell (0,0) of an empty grid, west and north
	        		// are forbidden, which leaves 3, 5 and 15.
	        		for (int m = roomOptions.Count; m > 0; m--)
	        		{
	        			l = roomOptions[m-1];
	        			if (!canBeE && !spliced && l % 5 == 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (!canBeN && !spliced && l % 2 == 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (!canBeS && !spliced && l % 3 == 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (!canBeW && !spliced && l % 7 == 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (needE && !spliced && l % 5 != 0){		
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (needN && !spliced && l % 2 != 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (needS && !spliced && l % 3 != 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		
		        		if (needW && !spliced && l % 7 != 0){
		        			roomOptions.RemoveAt(m-1);
		        			spliced = true;
		        		}
		        		spliced = false;
	        		}
	        		
	        		// The pool can only be empty when no neighbour requires a door, because any
	        		// set of required sides is itself one of the 15 products. The cell then gets
	        		// 1, which no door prime divides.
	        		if (roomOptions.Count == 0){
	        			roomArray[j][k] = 1;
	        			print ("there's a dead room!");
	        		}
	        		
	        		else
	        		roomArray[j][k] = roomOptions[Random.Range(0, roomOptions.Count)];
	        		
	        		print(roomArray[j][k]);
	        		// Restores the full pool, in the same order, for the next cell.
	        		roomOptions = new List<int> {2,3,5,7,6,10,14,30,42,70,15,21,105,35,210};
	        	}
	        }
	    }
	    
	    checkX = startX;
    	checkY = startY;
    	print ("x" + startX + "y" + startY);
    	print ("x" + checkX + "y" + checkY);
    	int moveType;
    	int curOptions;
    	Vector3 placePos;
    	
    	// x only signals when to stop. Setting x to 0 on a stuck step makes x++ yield 1, so the
    	// test x > 1 fails; the reset at 20 keeps the loop running for walks of any length. Every
    	// move enters a cell still at 0, so the walk ends, and a 7 by 5 grid allows at most 34
    	// moves.
    	for (int x = 2; x > 1; x++){
    		if (x == 20){
    			x = 2;
    		}
    		// Marking the current cell before choosing keeps the walk from stepping back into it.
    		roomAccess[checkX][checkY] = 1;
    		// Picks one of four rotated direction orders: N,S,W,E; S,W,E,N; W,E,N,S; or E,N,S,W.
    		moveType = Random.Range(0, 4);
    		curOptions = roomArray[checkX][checkY];
    		
    		bool stuck = true;
    		Transform tempTransformx;
    		
    		switch (moveType){
    			case 0:
    			// A move needs a door in the current cell, a neighbour inside the grid and that
    			// neighbour still untouched. The generation rules give the neighbour the matching
    			// door.
    			if (curOptions % 2 == 0 && checkY > 0 && roomAccess[checkX][checkY-1] == 0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY -= 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 3 == 0 && checkY < roomYLength-1 && roomAccess[checkX][checkY+1] == 0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY += 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 7 == 0 && checkX > 0 && roomAccess[checkX-1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX -= 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 5 == 0 && checkX < roomXLength-1 && roomAccess[checkX+1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX += 1;
    				stuck = false;
    			}
    			// No exit is left, so this cell becomes the end, with the levelUp object at its
    			// centre and doors on its open sides. Setting x to 0 ends the loop.
    			if (stuck){
    				x = 0;
    				placePos = new Vector3 ((checkX*Xspace), 1.1f, (checkY*(0-Yspace)));
				    tempTransformx = (Transform)Instantiate (levelUp, placePos, Quaternion.identity);
				    tempTransformx.gameObject.tag = ("levelUp");
				    
    				addDoors(checkX, checkY);
    			}
    			break;
    			
    			case 1:
				if (curOptions % 3 == 0 && checkY < roomYLength-1 && roomAccess[checkX][checkY+1]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY += 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 7 == 0 && checkX > 0 && roomAccess[checkX-1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX -= 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 5 == 0 && checkX < roomXLength-1 && roomAccess[checkX+1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX += 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 2 == 0 && checkY > 0 && roomAccess[checkX][checkY-1] == 0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY -= 1;
    				stuck = false;
    			}
    			if (stuck){
    				x = 0;
    				placePos = new Vector3 ((checkX*Xspace), 1.1f, (checkY*(0-Yspace)));
				    tempTransformx = (Transform)Instantiate (levelUp, placePos, Quaternion.identity);
				    tempTransformx.gameObject.tag = ("levelUp");
				    
				    addDoors(checkX, checkY);
				}
    			break;
    			
    			case 2:
				if (curOptions % 7 == 0 && checkX > 0 && roomAccess[checkX-1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX -= 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 5 == 0 && checkX < roomXLength-1 && roomAccess[checkX+1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX += 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 2 == 0 && checkY > 0 && roomAccess[checkX][checkY-1] == 0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY -= 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 3 == 0 && checkY < roomYLength-1 && roomAccess[checkX][checkY+1]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY += 1;
    				stuck = false;
    			}
    			if (stuck){
    				x = 0;
    				placePos = new Vector3 ((checkX*Xspace), 1.1f, (checkY*(0-Yspace)));
				    tempTransformx = (Transform)Instantiate (levelUp, placePos, Quaternion.identity);
				    tempTransformx.gameObject.tag = ("levelUp");
				    
				    addDoors(checkX, checkY);
				}
				break;
    			
    			case 3:
				if (curOptions % 5 == 0 && checkX < roomXLength-1 && roomAccess[checkX+1][checkY]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkX += 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 2 == 0 && checkY > 0 && roomAccess[checkX][checkY-1] == 0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY -= 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 3 == 0 && checkY < roomYLength-1 && roomAccess[checkX][checkY+1]==0){
    				lastX = checkX;
    				lastY = checkY;
    				checkY += 1;
    				stuck = false;
    			}
    			if (stuck && curOptions % 7 == 0 && checkX > 0 && roomAccess[checkX-1][checkY]==0){
    				lastY = checkY;
    				lastX = checkX;
    				checkX -= 1;
    				stuck = false;
    			}
    			if (stuck){
    				x = 0;
    				placePos = new Vector3 ((checkX*Xspace), 1.1f, (checkY*(0-Yspace)));
				    tempTransformx = (Transform)Instantiate (levelUp, placePos, Quaternion.identity);
				    tempTransformx.gameObject.tag = ("levelUp");
				    
				    addDoors(checkX, checkY);
				}
    			break;
    		}
    	}
    	
		// Marked 4 so the flood fill, which only enters values below 2, leaves the end cell out
		// and nothing spawns there. If the walk never moved, lastX and lastY still hold their
		// earlier values, which are 0 on a new component.
		roomAccess[checkX][checkY] = 4;
		AccessibleRooms(lastX, lastY);
    	
    	object runnerHeight;
    	object turretHeight;
    	// Rows outer, columns inner. Each cell gets its room prefab, and only cells the fill
    	// reached get contents.
    	for (int yPos = 0; yPos < roomYLength; yPos++){
    		for (int xPos = 0; xPos < roomXLength; xPos++){
    			Vector3 roomPosition = new Vector3 ((xPos*Xspace), 0, (yPos*(0-Yspace)));
    			int tempRoom = roomArray[xPos][yPos];
    			
    			// The chain covers all 15 products and 1, so every filled cell gets a prefab.
    			if (tempRoom == 2)
    				Instantiate(roomN, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 3)
    				Instantiate(roomS, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 7)
    				Instantiate(roomW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 5)
    				Instantiate(roomE, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 6)
    				Instantiate(roomNS, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 14)
    				Instantiate(roomNW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 10)
    				Instantiate(roomNE, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 42)
    				Instantiate(roomNSW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 30)
    				Instantiate(roomNSE, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 210)
    				Instantiate(roomNSEW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 70)
    				Instantiate(roomNEW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 21)
    				Instantiate(roomSW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 15)
    				Instantiate(roomSE, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 105)
    				Instantiate(roomSEW, roomPosition, Quaternion.identity);
    			
    			else if (tempRoom == 35)
    				Instantiate(roomEW, roomPosition, Quaternion.identity);
    			else if (tempRoom == 1)
    				Instantiate(roomD, roomPosition, Quaternion.identity);
				//initiate enemies
				int getRoomEnemies = 0;
				runnerHeight = null;
				turretHeight = null;
				
				// Three enemy slots per reachable room: 6 east and 2 south of centre, 6 west and 2
				// south, and 3 north. Turrets sit at height 3.1 and runners at 2.
				if (roomAccess[xPos][yPos] == 3){
					getRoomEnemies = Random.Range(0, enemyGenSeed);
					runnerHeight = new Vector3 ((xPos*Xspace+6), 2, (yPos*(0-Yspace)-2));
					turretHeight = new Vector3 ((xPos*Xspace+6), 3.1f, (yPos*(0-Yspace)-2));
					// A roll below the enemyOptions count becomes that entry's ID, and a higher
					// roll is passed on as it is. Example: with every flag but chasers on there
					// are 6 options and enemyGenSeed is 12. A roll of 4 gives ID 1, a fire turret,
					// while a roll of 6 to 11 spawns nothing, since 6 is gated off and 7 to 11
					// match no case.
					if (getRoomEnemies < enemyOptions.length)
						getRoomEnemies = (int)enemyOptions[getRoomEnemies];
					spawnEnemy(getRoomEnemies, turretHeight, runnerHeight);
					getRoomEnemies = Random.Range(0, enemyGenSeed);
					runnerHeight = new Vector3 ((xPos*Xspace-6), 2, (yPos*(0-Yspace)-2));
					turretHeight = new Vector3 ((xPos*Xspace-6), 3.1f, (yPos*(0-Yspace)-2));
					if (getRoomEnemies < enemyOptions.length)
						getRoomEnemies = (int)enemyOptions[getRoomEnemies];
					spawnEnemy(getRoomEnemies, turretHeight, runnerHeight);
					getRoomEnemies = Random.Range(0, enemyGenSeed);
					runnerHeight = new Vector3 ((xPos*Xspace), 2, (yPos*(0-Yspace)+3));
					turretHeight = new Vector3 ((xPos*Xspace), 3.1f, (yPos*(0-Yspace)+3));
					if (getRoomEnemies < enemyOptions.length)
						getRoomEnemies = (int)enemyOptions[getRoomEnemies];
					spawnEnemy(getRoomEnemies, turretHeight, runnerHeight);
					
					// Item roll: each band of values picks one prefab, from pewPickUp for 0 to 7
					// up to spcPickUp for 99 to 101, and a roll of 102 or more places nothing. The
					// object goes at the room centre at height 1.1, reusing runnerHeight.
					getRoomEnemies = Random.Range(0, itemGenSeed);
					runnerHeight = new Vector3 ((xPos*Xspace), 1.1f, (yPos*(0-Yspace)));
    				if (getRoomEnemies < 8)
    					Instantiate (pewPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 8 && getRoomEnemies < 13)
    					Instantiate (spreadPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 13 && getRoomEnemies < 17)
    					Instantiate (bubblePickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 17 && getRoomEnemies < 21)
    					Instantiate (rocketPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 21 && getRoomEnemies < 25)
    					Instantiate (soakerPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 25 && getRoomEnemies < 29)
    					Instantiate (rockPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 29 && getRoomEnemies < 32)
    					Instantiate (firePickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 32 && getRoomEnemies < 33)
    					Instantiate (disintPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 33 && getRoomEnemies < 38)
    					Instantiate (aPylon, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 38 && getRoomEnemies < 43)
    					Instantiate (aViking, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 43 && getRoomEnemies < 48)
    					Instantiate (aCowboy, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 48 && getRoomEnemies < 53)
    					Instantiate (aFootball, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 53 && getRoomEnemies < 58)
    					Instantiate (redCap, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 58 && getRoomEnemies < 63)
    					Instantiate (grnCap, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 63 && getRoomEnemies < 68)
    					Instantiate (bluCap, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 68 && getRoomEnemies < 73)
    					Instantiate (prpCap, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 73 && getRoomEnemies < 76)
    					Instantiate (vuvuPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 76 && getRoomEnemies < 81)
    					Instantiate (aPope, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 81 && getRoomEnemies < 86)
    					Instantiate (aSquid, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 86 && getRoomEnemies < 91)
    					Instantiate (aTophat, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 91 && getRoomEnemies < 96)
    					Instantiate (aSlug, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 96 && getRoomEnemies < 99)
    					Instantiate (spgPickUp, (Vector3)runnerHeight, Quaternion.identity);
    				else if (getRoomEnemies >= 99 && getRoomEnemies < 102)
    					Instantiate (spcPickUp, (Vector3)runnerHeight, Quaternion.identity);
				}
			}
		}
		// This guarantees the key holder that Start picks out. spawnGuarantee hands the turret's
		// vector on first, as spawnEnemy takes it.
		if (spawnedEnemyCount == 0){
			// Same east slot as in a room, but placed in the start cell, with the runner raised to
			// 2.1.
			runnerHeight = new Vector3 ((startX*Xspace+6), 2.1f, (startY*(0-Yspace)-2));
			turretHeight = new Vector3 ((startX*Xspace+6), 3.1f, (startY*(0-Yspace)-2));
			spawnGuarantee(runnerHeight, turretHeight);
		}
    }	
}
