/*
 * Holds fixed pools of delivery numbers and hands out one number per ball for the current bowler.
 * Each set that is placed in a group keeps a tag at index 0 and six pickable numbers at indices 1
 * to 6. setupAllDeliveries gathers these sets into per-level groups, and it picks different
 * level-0 groups when the game level is 12 or below. setDeliveryType asks getLevel for a level
 * from 0 to 5, picks the matching group for the bowler type and draws one set from it at random.
 * getNextDelivery then returns either a scripted number or a random entry of that set that differs
 * from the previous one, so the calls must run in that order after Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BowlerDeliveriesV2 : MonoBehaviour
{

	/// <summary>
	/// Set in Awake, so it points to whichever component ran Awake last; other scripts reach the
	/// pools through it.
	/// </summary>
	public static BowlerDeliveriesV2 instance;

	/// <summary>
	/// Per-level groups of sets for the fast type. They stay null until setupAllDeliveries runs,
	/// and calling setDeliveryType before then throws at currentSuperSet.Count.
	/// </summary>
	public List<List<int>> fast_L0;
	public List<List<int>> fast_L1;
	public List<List<int>> fast_L2;
	public List<List<int>> fast_L3;
	public List<List<int>> fast_L4;
	public List<List<int>> fast_L5;

	/// <summary>
	/// LS and OS groups stop at level 4, and setDeliveryType sends level 5 to the level-4 group for
	/// both types.
	/// </summary>
	public List<List<int>> ls_L0;
	public List<List<int>> ls_L1;
	public List<List<int>> ls_L2;
	public List<List<int>> ls_L3;
	public List<List<int>> ls_L4;

	public List<List<int>> os_L0;
	public List<List<int>> os_L1;
	public List<List<int>> os_L2;
	public List<List<int>> os_L3;
	public List<List<int>> os_L4;

	public int deliveryNumber;
	private int itemNumber;
	private int loopNumber;

	public int itemCount;
	public int itemCountSuperSet;

	/// <summary>
	/// Index of the set that setDeliveryType drew from currentSuperSet; getNextDelivery reads
	/// currentSet directly.
	/// </summary>
	public int setNumber;

	public int setLimitLower;
	public int setLimitUpper = 21;

	/// <summary>
	/// Last number returned by getNextDelivery. It starts at 0, and no set holds 0 at indices 1 to
	/// 6, so the very first random pick is never rejected.
	/// </summary>
	private int lastDeliveryNumber;
	private int selectedDeliveryNumber;


	// Fast L0
	public List<int> fast0 = new List<int> {
		0,
		61,
		62,
		64,
		65,
		66,
		67,
		68,

		154, 
		156,
		157,
		158,
		159,

		161,
		162,
		163,
		165,
		166,
		167,
		168,

		170,
		171,
		174,
		176,

		252,
		255,
		256,
		257,
		261,
		262,
		268,
		269,
		270,
		271,
		272,
		273,
		274,
		275,

		351,
		354,
		355,
		356,
		359,
		360,
		361,
		362,
		365,
		366,

		454,
		455,
		456,
		457,
		458,
		459,

		461,
		462,
		463,
		465,
		467,
		469,
		470,
		472,
		474
	};

	/// <summary>
	/// Layout of every set placed in a group: index 0 is a tag that getNextDelivery never picks,
	/// and indices 1 to 6 are the pool. A number listed twice is twice as likely, so 72 here has a
	/// 2 in 6 chance per draw before the repeat check.
	/// </summary>
	public List<int> fast1 = new List<int> {
		1,
		69,
		70,
		72,
		72,
		74,
		51
	};

	public List<int> fast2 = new List<int> {
		1,
		75,
		74,
		75,
		76, 
		51,
		52
	};


	public List<int> fast3 = new List<int> {
		1,
		56,
		63,
		57,
		58,
		76,
		357 
	};

	public List<int> fast4 = new List<int> {
		2,
		51,
		52,
		53,
		53,
		54,
		55 
	};

	public List<int> fast5 = new List<int> {
		2,
		59,
		72,
		60,
		73,
		71,
		358 
	};

	public List<int> fast6= new List<int> {
		2,
		352,
		357,
		353,
		358,
		363,
		364 
	};


	public List<int> fast7 = new List<int> {
		3,
		51,
		251,
		253,
		254,
		52,
		258
	};

	public List<int> fast8 = new List<int> {
		3,
		258,
		52,
		258,
		259,
		260,
		173
	};


	public List<int> fast9 = new List<int> {
		3,
		264,
		265,
		266,
		164,
		267,
		276
	};

	public List<int> fast10 = new List<int> {
		3,
		169,
		164,
		259,
		276,
		164,
		173
	};

	public List<int> fast11 = new List<int> {
		3,
		151,
		152,
		153,
		254,
		152,
		155
	};

	public List<int> fast12 = new List<int> {
		3,
		160,
		172,
		173,
		172,
		173,
		175
	};

	public List<int> fast13 = new List<int> {
		4,
		69,
		70,
		72,
		72,
		74,
		51
	};


	public List<int> fast14 = new List<int> {
		4,
		51,
		453,
		53,
		451,
		54,
		460
	};

	public List<int> fast15 = new List<int> {
		4,
		59,
		72,
		60,
		73,
		471,
		358
	};

	public List<int> fast16 = new List<int> {
		4,
		75,
		74,
		473,
		76,
		51,
		52
	};

	public List<int> fast17 = new List<int> {
		4,
		56,
		473,
		57,
		471,
		473,
		357
	};

	public List<int> fast18 = new List<int> {
		4,
		352,
		357,
		468,
		358,
		451,
		364
	};

	public List<int> fast19 = new List<int> {
		4,
		51,
		251,
		253,
		254,
		452,
		258 
	};

	public List<int> fast20 = new List<int> {
		4,
		258,
		464,
		258,
		259,
		260,
		173
	};

	public List<int> fast21 = new List<int> {
		4,
		264,
		265,
		266,
		164,
		267,
		466
	};

	public List<int> fast22 = new List<int> {
		4,
		169,
		164,
		464,
		276,
		173,
		173
	};

	public List<int> fast23 = new List<int> {
		4,
		451,
		152,
		153,
		254,
		152,
		155
	};

	public List<int> fast24 = new List<int> {
		4,
		476,
		172,
		173,
		172,
		173,
		175
	};

	public List<int> fast25 = new List<int> {
		5,
		476,
		358,
		476,
		475,
		357,
		473
	};

	public List<int> fast26 = new List<int> {
		5,
		551,
		552,
		552,
		551,
		253,
		551
	};

	public List<int> fast27 = new List<int> {
		5,
		553,
		554,
		553,
		554,
		553,
		254
	};

	public List<int> fast28 = new List<int> {
		5,
		551,
		553,
		554,
		551,
		258,
		552
	};

	public List<int> fast29 = new List<int> {
		5,
		276,
		263,
		552,
		551,
		552,
		552
	};

	public List<int> fast30 = new List<int> {
		5,
		551,
		552,
		263,
		552,
		552,
		551
	};

    /// <summary>
    /// fast31 to fast41, tagged 0, make up fast_L0 once the game level is above 12.
    /// </summary>
    public List<int> fast31 = new List<int> {
		0,
		354,
		461,
        166,
		474,
        257,
		361
	};

    public List<int> fast32 = new List<int> {
		0,
		170,
		459,
        154,
		174,
        165,
		472
	};

    public List<int> fast33 = new List<int> {
		0,
		161,
		463,
        269,
		455,
        158,
		469
	};

    public List<int> fast34 = new List<int> {
		0,
		462,
		359,
        271,
		365,
        168,
		457
	};

    public List<int> fast35 = new List<int> {
		0,
		156,
		252,
        255,
		159,
        470,
		66
	};

    public List<int> fast36 = new List<int> {
		0,
		454,
		157,
        256,
		356,
        167,
		458
	};

    public List<int> fast37 = new List<int> {
		0,
		261,
		176,
        362,
		61,
        64,
		456
	};

    public List<int> fast38 = new List<int> {
		0,
		351,
		272,
        268,
		262,
        163,
		467
	};

    public List<int> fast39 = new List<int> {
		0,
		366,
		270,
        465,
		275,
        68,
		171
	};

    public List<int> fast40 = new List<int> {
		0,
		62,
		274,
        360,
		67,
        273,
		162
	};

    public List<int> fast41 = new List<int> {
		0,
		355,
		65,
        454,
		261,
        351,
		366
	};

	/// <summary>
	/// fast42 to fast46, tagged -1, make up fast_L0 at game level 12 or below.
	/// </summary>
	public List<int> fast42 = new List<int> {
		-1,
		69,
		70,
		71,
		72,
		74,
		68
	};

	public List<int> fast43 = new List<int> {
		-1,
		57,
		58,
		59,
		61,
		62,
		56
	};

	public List<int> fast44 = new List<int> {
		-1,
		351,
		353,
		356,
		358,
		359,
		365
	};

	public List<int> fast45 = new List<int> {
		-1,
		69,
		351,
		59,
		74,
		359,
		356
	};

	public List<int> fast46 = new List<int> {
		-1,
		62,
		71,
		353,
		74,
		57,
		68
	};



	// LS Superset

	public List<int> LS0 = new List<int> {
		0, 
		2,
		3,
		5,
		7,
		12,
		14,
		16,
		19,
		24,

		26,
		27,
		28,
		29,
		30,
		31,

		103,
		105,
		106,
		107,
		109,
		111,
		113,
		117,
		121,
		125,
		126,
		127,
		128,
		129,
		130,
		131,
		204,
		207,
		209,
		212,
		213,
		214,
		217,
		218,
		219,
		220,
		221,
		222,
		223,

		302,
		303,
		305,
		307,
		314,
		316,
		318,
		320,
		321,
		324,
		327,
		328,
		329,
		330,
		332,
		333,
		334,
		335,
		336,
		337,
		338,
		339,
		340
	};

	/// <summary>
	/// The leading 1 is the tag, and the second 1 is a pickable entry with a 1 in 6 share.
	/// </summary>
	public List<int> LS1 = new List<int> {
		1,

		1,
		104,
		119,
		122,

		202,
		205
	};


	public List<int> LS2 = new List<int> {
		1,

		206,
		112,
		208,
		210,
		216,
		110
	};

	public List<int> LS3 = new List<int> {
		1,
		114,
		118,
		119,
		123,

		1,
		9
	};

	public List<int> LS4 = new List<int> {
		2,
		301,
		104,
		202,
		304,
		119,
		306
	};

	public List<int> LS5 = new List<int> {
		2,
		210,
		18,
		310,
		22,
		21,
		312
	};


	public List<int> LS6 = new List<int> {
		2,
		313,
		315,
		22,
		18,
		323,
		326
	};

	public List<int> LS7 = new List<int> {
		3,
		1,
		502,
		4,
		508,
		513,
		309
	};

	public List<int> LS8 = new List<int> {
		3,
		515,
		520,
		6,
		522,
		9,
		524
	};

	public List<int> LS9 = new List<int> {
		3,
		17,
		11,
		529,
		527,
		530,
		10
	};

	public List<int> LS10 = new List<int> {
		3,
		531,
		203,
		205,
		532,
		323,
		533
	};

	/// <summary>
	/// LS11 to LS21 make up ls_L0 when the game level is above 12.
	/// </summary>
	public List<int> LS11 = new List<int> {
		0,
		218,
		324,
		105,
		335,
		127,
		338
	};

	public List<int> LS12 = new List<int> {
		0,
		223,
		109,
		321,
		19,
		113,
		103
	};


	public List<int> LS13 = new List<int> {
		0,
		334,
		29,
		339,
		328,
		131,
		314
	};


	public List<int> LS14 = new List<int> {
		0,
		27,
		332,
		327,
		221,
		207,
		303
	};


	public List<int> LS15 = new List<int> {
		0,
		107,
		318,
		24,
		340,
		121,
		125
	};


	public List<int> LS16 = new List<int> {
		0,
		28,
		333,
		337,
		12,
		307,
		26
	};


	public List<int> LS17 = new List<int> {
		0,
		126,
		220,
		106,
		320,
		128,
		117
	};


	public List<int> LS18 = new List<int> {
		0,
		302,
		2,
		5,
		316,
		217,
		209
	};


	public List<int> LS19 = new List<int> {
		0,
		130,
		129,
		31,
		330,
		3,
		336
	};


	public List<int> LS20 = new List<int> {
		0,
		305,
		204,
		329,
		214,
		16,
		111
	};


	public List<int> LS21 = new List<int> {
		0,
		213,
		222,
		14,
		212,
		30,
		219
	};


	/// <summary>
	/// LS22 to LS25 make up ls_L0 at game level 12 or below.
	/// </summary>
	public List<int> LS22 = new List<int> {
		-1,
		14,
		17,
		19,
		22,
		30,
		29
	};


	public List<int> LS23 = new List<int> {
		-1,
		6,
		14,
		9,
		3,
		19,
		21
	};


	public List<int> LS24 = new List<int> {
		-1,
		29,
		19,
		22,
		9,
		17,
		6
	};


	public List<int> LS25 = new List<int> {
		-1,
		21,
		30,
		3,
		19,
		14,
		29
	};


	// OS Superset

	public List<int> OS0 = new List<int> {
		0,
		2,
		3,
		5,
		7,
		16,
		20,
		24,
		26,
		27,
		28,
		29,
		30,
		31,

		103,
		105,
		107,
		113,
		121,
		125,
		126,
		127,
		128,
		129,
		130,
		131,
		132,
		133,

		204,
		212,
		213,
		214,
		217,
		218,
		219,
		220,
		221,
		222,
		223,

		302,
		303,
		305,
		307,
		314,
		316,
		318,
		320,
		321,
		324,
		327,
		328,
		329,
		330,
		332,
		333,
		334,
		335,
		336,
		337,
		338,
		339,
		340

	};

	public List<int> OS1 = new List<int> {
		1,
		8,
		13,
		21,
		23,
		108,
		32

	};


	public List<int> OS2 = new List<int> {
		1,
		102,
		108,
		110,
		115,
		116,
		120
	};

	public List<int> OS3 = new List<int> {
		1,
		201,
		202,
		203,
		206,
		211,
		15
	};

	public List<int> OS4 = new List<int> {
		2,
		10,
		301,
		15,
		304,
		25,
		33
	};

	/// <summary>
	/// 108 appears twice among the six pickable entries, so it is drawn with a 2 in 6 chance.
	/// </summary>
	public List<int> OS5 = new List<int> {
		2,
		33,
		108,
		309,
		311,
		312,
		108
	};

	public List<int> OS6 = new List<int> {
		2,
		110,
		313,
		319,
		115,
		116,
		322
	};

	public List<int> OS7 = new List<int> {
		3,
		501,
		504,
		13,
		33,
		308,
		322
	};

	public List<int> OS8 = new List<int> {
		3,
		519,
		509,
		515,
		511,
		322,
		513
	};

	public List<int> OS9 = new List<int> {
		3,
		33,
		522,
		110,
		529,
		108,
		325
	};

	public List<int> OS10 = new List<int> {
		3,
		530,
		201,
		501,
		203,
		331,
		506
	};

	/// <summary>
	/// OS11 to OS20 make up os_L0 when the game level is above 12.
	/// </summary>
	public List<int> OS11 = new List<int> {
		0,
		302,
		333,
		113,
		133,
		316,
		31
	};

	public List<int> OS12 = new List<int> {
		0,
		126,
		332,
		26,
		128,
		107,
		340
	};



	public List<int> OS13 = new List<int> {
		0,
		335,
		214,
		327,
		29,
		338,
		334
	};



	public List<int> OS14 = new List<int> {
		0,
		307,
		218,
		320,
		125,
		329,
		27
	};



	public List<int> OS15 = new List<int> {
		0,
		130,
		131,
		30,
		339,
		16,
		324
	};



	public List<int> OS16 = new List<int> {
		0,
		28,
		132,
		305,
		121,
		330,
		204
	};



	public List<int> OS17 = new List<int> {
		0,
		129,
		318,
		7,
		5,
		328,
		223
	};



	public List<int> OS18 = new List<int> {
		0,
		219,
		213,
		212,
		105,
		337,
		3
	};


	public List<int> OS19 = new List<int> {
		0,
		321,
		217,
		336,
		222,
		24,
		127
	};



	public List<int> OS20 = new List<int> {
		0,
		221,
		314,
		20,
		220,
		103,
		303
	};


	/// <summary>
	/// OS21 to OS24 make up os_L0 at game level 12 or below.
	/// </summary>
	public List<int> OS21 = new List<int> {
		-1,
		20,
		13,
		24,
		25,
		27,
		32
	};


	public List<int> OS22 = new List<int> {
		-1,
		30,
		33,
		2,
		3,
		8,
		13
	};


	public List<int> OS23 = new List<int> {
		-1,
		32,
		8,
		25,
		2,
		13,
		30
	};


	public List<int> OS24 = new List<int> {
		-1,
		13,
		27,
		3,
		24,
		33,
		20
	};


	// on side off side 

	public List<int> OS_LS0 = new List<int> {
		4,
		601,
		602,
		601,
		602,
		215,
		216
	};

	/// <summary>
	/// OS_LS0 to OS_LS4 are listed in both ls_L4 and os_L4, so both bowler types draw from the same
	/// five sets at levels 4 and 5.
	/// </summary>
	public List<int> OS_LS1 = new List<int> {
		4,
		203,
		603,
		604,
		604,
		603,
		1
	};

	public List<int> OS_LS2 = new List<int> {
		4,
		602,
		602,
		601,
		601,
		216,
		309
	};

	public List<int> OS_LS3 = new List<int> {
		4,
		104,
		108,
		603,
		604,
		101,
		309
	};

	public List<int> OS_LS4 = new List<int> {
		4,
		122,
		124,
		216,
		601,
		602,
		601
	};

    public bool easy = true;

	/// <summary>
	/// Overwritten with the value passed in on each setDeliveryType call.
	/// </summary>
	public bool OTW = true;

    /// <summary>
    /// Points at one of the group lists built in setupAllDeliveries rather than a copy, and it is
    /// replaced on each setDeliveryType call.
    /// </summary>
    public List<List<int>> currentSuperSet = new List<List<int>>();
    /// <summary>
    /// The set that getNextDelivery draws from. Indices 1 to 6 must exist, so each set needs at
    /// least seven entries.
    /// </summary>
    public List<int> currentSet = new List<int>();





	void Awake() {
		instance = this;
	}

	/// <summary>
	/// Builds the level groups from the set lists. It reads the game level, so it must run after
	/// FullGameManager.instance.gameLevel is set and before setDeliveryType; the level-0 groups
	/// only change when it is called again.
	/// </summary>
	public void setupAllDeliveries() {
        // Level 12 is the split: at or below it the level-0 group uses the sets tagged -1, and
        // above it the sets tagged 0. The same check repeats for LS and OS.
        if(FullGameManager.instance.gameLevel.levelNumber <= 12) {
            fast_L0 = new List<List<int>> {
                fast42,
                fast43,
                fast44,
                fast45,
                fast46
            };
        }
        else {
            fast_L0 = new List<List<int>> {
                fast31,
                fast32,
                fast33,
                fast34,
                fast35,
                fast36,
                fast37,
                fast38,
                fast39,
                fast40,
                fast41
            };
        }

        // Groups hold references to the set lists, so editing a fastN list at run time changes
        // what these groups give out.
        fast_L1 = new List<List<int>> {
            fast1,
            fast2,
            fast3
        };

        fast_L2 = new List<List<int>> {
            fast4,
            fast5,
            fast6
        };

        fast_L3 = new List<List<int>> {
            fast7,
            fast8,
            fast9,
            fast10,
            fast11,
            fast12
        };

        fast_L4 = new List<List<int>> {
            fast13,
            fast14,
            fast15,
            fast16,
            fast17,
            fast18,
            fast19,
            fast20,
            fast21,
            fast22,
            fast23,
            fast24
        };

        fast_L5 = new List<List<int>> {
            fast25,
            fast26,
            fast27,
            fast28,
            fast29,
            fast30
        };
        

        // LS super Sets

        
        if(FullGameManager.instance.gameLevel.levelNumber <= 12) {
            ls_L0 = new List<List<int>> {
                LS22,
                LS23,
                LS24,
                LS25
            };
        }
        else {
            ls_L0 = new List<List<int>> {
                LS11,
                LS12,
                LS13,
                LS14,
                LS15,
                LS16,
                LS17,
                LS18,
                LS19,
                LS20,
                LS21
            };
        }

		ls_L1 = new List<List<int>> {
			LS1,
			LS2,
			LS3	
		};

		ls_L2 = new List<List<int>> {
			LS4,
			LS5,
			LS6	
		};

		ls_L3 = new List<List<int>> {
			LS7,
			LS8,
			LS9,
			LS10
		};

		// These are the same five list objects that os_L4 holds below.
		ls_L4 = new List<List<int>> {
			OS_LS0,
			OS_LS1,
			OS_LS2,
			OS_LS3,
			OS_LS4	
		};


		// OS super Sets

        if(FullGameManager.instance.gameLevel.levelNumber <= 12) {
            os_L0 = new List<List<int>> {
                OS21,
                OS22,
                OS23,
                OS24
            };
        }
        else {
            os_L0 = new List<List<int>> {
                OS11,
                OS12,
                OS13,
                OS14,
                OS15,
                OS16,
                OS17,
                OS18,
                OS19,
                OS20
            };
        }

		os_L1 = new List<List<int>> {
			OS1,
			OS2,
			OS3	
		};

		os_L2 = new List<List<int>> {
			OS4,
			OS5,
			OS6	
		};

		os_L3 = new List<List<int>> {
			OS7,
			OS8,
			OS9,
			OS10
		};

		os_L4 = new List<List<int>> {
			OS_LS0,
			OS_LS1,
			OS_LS2,
			OS_LS3,
			OS_LS4	
		};

	}

	/// <summary>
	/// Returns a level from 0 to 5 that decides which group setDeliveryType uses. The result
	/// depends on the game mode and FullGameManager state, and some branches are random, so two
	/// calls can return different levels.
	/// </summary>
	public int getLevel(int playerRuns)
	{
        if(SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CHAMPIONS_TROPHY)
        {
            // Fraction of the target already scored. For example, 60 runs against a target of 150
            // gives 0.4, which falls in the first band.
            float matchCompletionPercentage = (float) FullGameManager.instance.teamRuns / FullGameManager.instance.targetToChase;
            if(matchCompletionPercentage <= 0.5f)
            {
                // Random.value lies between 0 and 1, so about 70% of calls return the lower level
                // and 30% the higher one.
                return (UnityEngine.Random.value < 0.7f) ? 0 : 1;
            }
            else if(matchCompletionPercentage <= 0.8f)
            {
                return (UnityEngine.Random.value < 0.7f) ? 2 : 3;
            }
            else
            {
                return (UnityEngine.Random.value < 0.7f) ? 4 : 5;
            }
        }
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE)
		{
			// Run bands: up to 60 returns 0, 61 to 90 returns 1, 91 to 120 returns 2, 121 to 210
			// returns 4, and 211 to 230 drops back to 0. For example, 100 runs returns 2, and
			// level 3 never comes from this mode.
			if (FullGameManager.instance.teamRuns <= 60)
				return 0;
			else if (FullGameManager.instance.teamRuns <= 90)
				return 1;
			else if (FullGameManager.instance.teamRuns <= 120)
				return 2;
			else if (FullGameManager.instance.teamRuns <= 210)
				return 4;
            else if (FullGameManager.instance.teamRuns <= 230)
				return 0;
			else
			{
				// Above 230 runs the result is 5 or 4 with even odds; for LS and OS both values
				// map to the level-4 group.
				return (UnityEngine.Random.value < 0.5f ) ? 5 : 4 ;
			}
		}
		else
		{
            // Any other mode goes by game level: 1 to 22 returns 0, 23 to 30 returns 1, 31 to 41
            // returns 2, 42 to 50 returns 3, 51 to 55 returns 4, and above 55 returns 5 or 4 with
            // even odds.
            if(FullGameManager.instance.gameLevel.levelNumber <= 12) {
                return 0;
            }
			else if (FullGameManager.instance.gameLevel.levelNumber <= 22)
				return 0;
			else if (FullGameManager.instance.gameLevel.levelNumber <= 30)
				return 1;
			else if (FullGameManager.instance.gameLevel.levelNumber <= 41)
				return 2;
			else if (FullGameManager.instance.gameLevel.levelNumber <= 50)
				return 3;
            else if (FullGameManager.instance.gameLevel.levelNumber <= 55)
				return 4;
            else {
                return (UnityEngine.Random.value < 0.5f ) ? 5 : 4 ;
            }
		}
	}

	/// <summary>
	/// Chooses the group for the bowler type and level, then draws one set from it. "LS" and "OS"
	/// pick their own groups, and any other string falls through to the fast groups.
	/// </summary>
	public void setDeliveryType(string type,bool OTW, int playerRuns)
	{
        int setLevel = getLevel(playerRuns);
        Debug.Log("Bolwer type - " + type + " Level - " + setLevel);
        Debug.Log("Deliveries Script - Current Bowler - " + type);
        if(type == "LS")
        {
            // LS has no level-5 group, so 4 and 5 share ls_L4, and any level outside 1 to 5 falls
            // to ls_L0.
            switch(setLevel) {
                case 4:
                case 5:
                    currentSuperSet = ls_L4;
                    break;
                case 3:
                    currentSuperSet = ls_L3;
                    break;
                case 2:
                    currentSuperSet = ls_L2;
                    break;
                case 1:
                    currentSuperSet = ls_L1;
                    break;
                default:
                    currentSuperSet = ls_L0;
                    break;
            }
        }
        else if(type == "OS")
        {
            switch(setLevel) {
                case 4:
                case 5:
                    currentSuperSet = os_L4;
                    break;
                case 3:
                    currentSuperSet = os_L3;
                    break;
                case 2:
                    currentSuperSet = os_L2;
                    break;
                case 1:
                    currentSuperSet = os_L1;
                    break;
                default:
                    currentSuperSet = os_L0;
                    break;
            }
        }
        else {
            // Only the fast type has a level-5 group of its own.
            switch(setLevel) {
                case 5:
                    currentSuperSet = fast_L5;
                    break;
                case 4:
                    currentSuperSet = fast_L4;
                    break;
                case 3:
                    currentSuperSet = fast_L3;
                    break;
                case 2:
                    currentSuperSet = fast_L2;
                    break;
                case 1:
                    currentSuperSet = fast_L1;
                    break;
                default:
                    currentSuperSet = fast_L0;
                    break;
            }
        }
        // Integer Random.Range excludes its upper bound, so with five sets setNumber is 0 to 4,
        // each equally likely.
        setNumber = UnityEngine.Random.Range(0, currentSuperSet.Count);
        currentSet = currentSuperSet[setNumber];
		this.OTW = OTW;
		Debug.Log("Bolwer type and Delivery Side set, SuperSet Count " + currentSuperSet.Count + "  " + type + "  " + OTW);
	}


	// Next delivery
	public int getNextDelivery(int ballNumber) {
		// Career level 1 ignores the drawn set and returns a fixed sequence indexed by ballNumber,
		// so ballNumber must be 0 to 5 here or the list index throws.
		if(  (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE) && (FullGameManager.instance.gameLevel.levelNumber == 1) ) {
			List<int> levelOneDeliveries;
            // "F" bowlers get one list and every other bowler gets the other. Repeats such as 170
            // twice are allowed because this path skips the repeat check.
            if(FullGameManager.instance.currentBowler == "F") {
                levelOneDeliveries = new List<int>();
                levelOneDeliveries.Add(170);
                levelOneDeliveries.Add(170);
                levelOneDeliveries.Add(169);
                levelOneDeliveries.Add(59);
                levelOneDeliveries.Add(154);
                levelOneDeliveries.Add(253);
            }
            else {
                levelOneDeliveries = new List<int>();
                levelOneDeliveries.Add(120);
                levelOneDeliveries.Add(211);
                levelOneDeliveries.Add(305);
                levelOneDeliveries.Add(119);
                levelOneDeliveries.Add(107);
                levelOneDeliveries.Add(209);
            }
			selectedDeliveryNumber = levelOneDeliveries[ballNumber];
		}
        else if((SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE) && (PlayerManager.instance.saveObject.rewardModeSessionNumber == 1) && (FullGameManager.instance.oversCompleted <= 3)) {
			List<int> levelOneDeliveries;
            if(FullGameManager.instance.currentBowler == "F") {
                levelOneDeliveries = new List<int>();
                levelOneDeliveries.Add(170);
                levelOneDeliveries.Add(170);
                levelOneDeliveries.Add(169);
                levelOneDeliveries.Add(59);
                levelOneDeliveries.Add(154);
                levelOneDeliveries.Add(253);
            }
            else {
                levelOneDeliveries = new List<int>();
                levelOneDeliveries.Add(120);
                levelOneDeliveries.Add(211);
                levelOneDeliveries.Add(209);
                levelOneDeliveries.Add(305);
                levelOneDeliveries.Add(119);
                levelOneDeliveries.Add(107);
            }
			selectedDeliveryNumber = levelOneDeliveries[ballNumber];
		}
		else {
            do{
			// Random.Range(1, 7) gives 1 to 6 and skips the tag at index 0. The loop redraws until
			// the number differs from the previous ball's.
			selectedDeliveryNumber = currentSet[ UnityEngine.Random.Range(1, 7) ];
		}
            while(selectedDeliveryNumber == lastDeliveryNumber);
		}
        // Stored on every path, scripted or random, so the first random draw after the scripted
        // balls will not repeat the last scripted number.
        lastDeliveryNumber = selectedDeliveryNumber;
		return selectedDeliveryNumber;
	}
}
