using UnityEngine;

/// <summary>
/// Drives the non-striker's Animator; startIdle picks one of two idle triggers from the delivery
/// number. anim must be assigned, since every method uses it.
/// </summary>
public class NonStriker1 : MonoBehaviour
{

    // Animator stuff
    public Animator anim;
    /// <summary>
    /// Speed restored by resume. If resume runs before any pause, it applies whatever this holds,
    /// which is 0 unless set in the Inspector, and stops the animation.
    /// </summary>
    public float animPauseSpeed;
    /// <summary>
    /// Hashed once per instance so SetTrigger avoids string lookups; each string must match the
    /// Animator Controller parameter name exactly or the trigger does nothing.
    /// </summary>
    int hash1_4101_4190_RHS = Animator.StringToHash("1_(4101-4190)_RHS");
    int hash2_4201_4290_LHS = Animator.StringToHash("2_(4201-4290)_LHS");
    int hashIncoming = Animator.StringToHash("Incoming");
    int hashIdle = Animator.StringToHash("Idle");



    public void pause()
    {
        // Only a non-zero speed is saved, so pausing twice in a row keeps the real speed instead
        // of overwriting it with 0.
        if (anim.speed != 0.0f)
        {
            animPauseSpeed = anim.speed;
        }
        anim.speed = 0.0f;
    }

    public void resume()
    {
        anim.speed = animPauseSpeed;
    }

    /// <summary>
    /// Every number listed before the final group fires the LHS trigger; anything else fires RHS. A
    /// case label may appear only once in a switch, so moving a number to the other side means
    /// removing it from its current list. SetTrigger stays set until a transition consumes it, so
    /// if the current state has no transition on it, it can fire later.
    /// </summary>
    public void startIdle(int deliveryNumber)
    {

        switch (deliveryNumber)
        {
            case 301:  //   1
            case 302:  //   2
            case 303:  //   3
            case 304:  //   4
            case 305:  // Bak - left
            case 306:   // leg bye
            case 307:
            case 308:  // Bak - right 
            case 309:  // bails - lower half
            case 320:  // nb w.br.lf + 4
            case 321:  // 4.	1 w.32nd win.lf.none.none	Bak - left
            case 322:  // 5.	2 ws.32nd win.lf.none.none	Bak - left
            case 323:  // 6.	4 ws.32nd win.lf.none.none	Bak - left
            case 324:  // 7.	4nb.32nd win.lf.none.none	Bak - left
            case 327:  // 10.	outside leg stump
            case 330:     // leg stump - wides


            anim.SetTrigger(hash2_4201_4290_LHS);
            break;

            // Same trigger as the group above; these groups are split only by break, so merging
            // them would change nothing.
            case 21: //1	LHB ball, no run behind umpire (half volley, Bak – outside leg)
            case 22:  //2	LHB ball, misses bat and goes to keeper
            case 23:  //3	LHB ball, drops towards fielder (2nd slip Bak).
            case 24:  //5	LHB ball, no run behind umpire. Still to cover.
            case 25:  //6	LHB ball, bat, drops behind keeper for single to non-striker.
            case 31:  //7	LHB ball, no run into keeper
            case 32:   //8	LHB ball, edge for 2 runs over keeper
            case 101:  //1	LHB Ball, no run into keeper (Outside leg Driven Bak)
            case 102:  //2	LHB Ball, no run into keeper (Outside leg)50 length
            case 103:  //3	LHB Ball, no run into keeper (Outside Leg Stump)
            case 104:  //3	LHB Ball, enters gate and hit's stumps.
            case 105:  //5	LHB Ball, just insdie the line of leg stump and grazies leg bail.
            case 106:  //6	LHB Ball, full length to outside leg.
            case 107:  //7	LHB Ball, shortpitched to outside leg.
            case 108:  //8	LHB Ball, goes off the pitch and turns to outside leg.
            case 219:  // 1.	Delivery Incoming
            case 131:  //1	3path-escape-1ws-16dot-bails-none-3balllb-(outside-leg-stump)
            case 132:  //1	LHB Ball, to Middle Stump
            case 213:
            case 215:  //5.	Orthodox ns-escape-1ws-16dot-bails-none-4balllb-none(Outside leg Stump)
            case 216:  //6.	Inswinger ns-strike-2ws-16dot-none-5balllb-FSBR-nosel (Swing from outside off to middle stump)
            case 217:  //7.	Inswinger ns-strike-4ws-16dot-none-6balllb-FSBR-nosel (Swing from outside off to middle stump)
            case 218:  // 8.	Shorter Length Inswinger ns-strike-3ws-15dot-none-7balllb-FSBR-nosel(Shorter length swing)

            case 359:  //27.	LHB Ball	swing into batsman 
            case 360:  //28.	LHB Ball 	full length on leg stump area
            case 361:  //29.	LHB Ball 	full length
            case 363:  //31.	LHB Ball 	uncut variety
            case 364:  //32.	LHB Ball 	pflick
            case 365:  //33.	LHB Ball 	pflick

            anim.SetTrigger(hash2_4201_4290_LHS);
            break;

            case 51: // Delivery (legStumpShorter)
            case 52: //2
            case 53: //3
            case 54: // 4 (legBye_4)
            case 55: //5 (wonderful)
            case 56: //6 (4byes)
            case 57: //7 (LBW)
            case 58: //8 (Edge 1 run)
            case 59: //9 (middleStumpShorter)
            case 60: //10 (bails)
            case 61: //1
            case 62: //2
            case 63: //3

            case 151: //1 Path (Outside leg stump - Height - 1ws - Uncomfortable shot)
            case 152: //2 Path (Full+Yorker to off stump - Wide - None - None - None)
            case 153: //3 Path (Over Pitched to outside Leg - - Escape - Wide - None -None - 1BallLb - None – Leg Glance)
            case 154: //4 Path (Straight Yorker to Middle Stump - Height - 4Ws)
            case 155: //5 Path (Off Stump - (2X2) 4Byes - 5BallLb)
            case 156: //6 Path (Off Stump - (2X2) 4Byes - 6BallLb)
            case 157: //7 Path (Middle - Pad - 6Ws - LBW)
            case 158: //8 Path (Off Stump - Height – Edge)
            case 159: //9 Path (Full toss (Middle Stump) - Height – Bails)
            case 160: //10 Path (Yorker length (Middle Stump) - Height – 3Ws – 5dot (6Dot Not Supported)
            case 161: //1 Path(Off Stump - Length - 1ws - Hit)
            case 162: //2 Path(Off Stump - Height - None - Escape)
            case 163: //3 Path(CutRight)

            case 251: //1st - Non-wider-1st - None
            case 252: //2nd - Non-wider - 1st – Relax
            case 253: //3rd - Non-wider - 2nd - Relax
            case 254:  //4th - Non-wider - 3rd - None
            case 255: //5th - widerloosebouncer - 4th - Relax
            case 256: //6th - widerloosebouncer - 1st over (1st) - None
            case 257: //7th - widerloosebouncer - 1st white line (2nd) - None
            case 258: //8th - widerloosebouncer - 1st crease (3rd) - None
            case 259: //9th - widerloosebouncer - 1st over (5th) – None
            case 260: //10th - widerloosebouncer - 1st white line (6th) – None
            // Wide In swing
            case 261: //1 YorkerOutSIdeOffside - None - 4WD
            case 262: //2 FullLengthOutSIdeOffside - None - 3WD
            case 263: //3 Non-wider-Good-Ball - None - Scoring-RA

            case 451://1. Full in the ribs Non-wider-inswinger-1st-Relax
            case 452://2. Short outside the off stump – non-wider north-south sway (100%BOT), 1st - Relax
            case 453://3. “Angle it in ribs, once he goes on the charge near off. Then make a mockery...bad shot. Defly wide or airey and indefly” – inswinger-1st-1st
            case 454://4. “Wonderful jaffa outside the off stump” – outswinger, 2nd over, 1st - None
            case 455://5. To the stumps &at the feet (“ teasing”)non-wider – north-south sway, 2nd over, 2nd - relax
            case 456://6. Shorter pitched outside off stump – wide or deflection towards the slip.-outswinger-2nd-3rd
            case 457://7. Short outside off stump – did not react due to bouncer(can be close miss) wider-outswinger-3rd - relax
            case 458://8. Loose bouncer – fend, play and miss to the off side (gully).wider+edge-3rd-none
            case 459://9. Quicker bouncer (less swing). avoidhook-outswinger-10th-relax
            case 460://10. Meds to fo someone v quick/quick
            case 461://11. two sec delay – correct height and line – drive to the fence.-north/south-40th-non-striker-none
            case 462://12. Another goodlength(one east to west in between his off and legstump) – nonstriker-outswinger,one run to fine leg required-more than 40th- relax
            case 463:// Short outside off stump – wide or deflection towards the slip.-outswinger-2nd-3rd




            // Still the LHS trigger, like both groups above.
            case 1://Ball 1 - Incoming
            case 2:// Ball 2		2ws	32nd win	lf	success	none	(wider outside leg)
            case 3:// Ball 3		4ws	32nd win	lf	success	success	(wonderful yorker - 5 degree swing)
            case 4:// Ball 4 – Include a Bat kiss steal abuse 
            case 5:// Substitued - agnostic arm number ((Appeal sound 049 Howzat))
            case 6:// Substitued agnostic of batsman– Under batters feet/ cant be hit. ((Appeal sound 049 Howzat))
            case 7://Ball 7 -  Fast length bat kiss to fine leg, slow and steepling - F Leapfrog
            case 8:// Ball 8 – 50 length straight, good arm. – tennis handle
            case 19:// 3.	Ball 3 – Traditional out anim winds

            case 119:  // 1.	Delivery Incoming
            case 121:  //3path-escape-1ws-16dot-bails-none-3balllb-(outside-leg-stump)
            case 122:  //1	RHB Ball, to Middle Stump (May need to destroy stumps offscreen due to out animation ambiguity"
            case 123:  //4path-escape-2ws-16dot-none-4balllb-(outside-leg-stump)
            case 124:  //5path-escape-1ws-16dot-loblb-none-3balllb-none-(outside-leg-stump)
            case 125:  //6path-escape-1ws-none-bowled-flingflair-none-none-(outside-leg-stump)border
            
            case 201://OP & Non-Wider – 50 Length Outside Off and Straight
            case 202://OP & Non-Wider – 50 Length Outside Off and Away
            case 203://OP & Non-Wider – 50 Length Outside Off and Straight
            case 204://OP & Non-Wider – 50 Length Outside Off and Away
            case 205://OP & Non-Wider – 50 Length Outside Off and Straight
            case 501://1st Substituted - Keeper Easy Whip across Keeper
            case 502://2nd Substituted - Keeper up Leg Glance
            case 504://3rd - Straight Drive on way
            case 506://4th - Up the Wicket and Leg Glance

            case 508://6th - Ball Down the Leg - Boundary off Leg Glance
            case 551://9th - Steer to KP
            case 552://10th - Slick Lifter or Cutter through Covers
            case 553://Checked Cut to Gully or Checked Whip to Square
            case 554:
            case 601://Pitch Map - Let the Ball Go or Bailed Out (50 Off, 50 in the Layup)
            case 602://Pitch Map - Single Nudged, Steals Covers
            case 603://Pitch Map - Pushed To Gap Singles with 2 Into the Keeper
            case 604:// Best Ball Silent, Left Exotic Right Replacement R -> L

            case 336:// 24 May 2021
            case 337: // 24 May 2021
            case 351: //24 May 2021
            case 352: //24 May 2021
            // 522 and 524 take LHS here, while 520, 521 and 523 fall through to RHS below.
            case 519: //Outside Leg Left Hand Bat Path = Type 520, 521, 522, 523, 524
            case 522:
            case 524:
            case 531:
            case 532:

			anim.SetTrigger(hash2_4201_4290_LHS);
            break;

            // These labels behave exactly as any unlisted number would, since they fall straight
            // into default.
            case 310:   // nb body
            case 311:  // nb down leg
            case 312:  // nb wide
            case 313:  // nb head
            case 314:  // nb bounce
            case 315:  // nb bak
            case 316:  // nb 8 w.br.lf
            case 317:  // nb 1 w + 4 nbs
            case 318:  // nb w.lf + 4 nbs
            case 319:  // nb 3 w.br.lf
            case 325:  // 8.	bails winds.lower half.ball.none.none	Bak - left
            case 326:  // 9.	run out winds.12th.ball.none.n	Bak - left
            case 328:  // leg wide - delivery stride
            case 329:   // 1.	replay ball winds.lower half.ball.none.none	Bak - left
            case 520:
            case 521:
            case 523:
            // Unlisted numbers, including 0 and negatives, get the RHS idle.
            default:
			anim.SetTrigger(hash1_4101_4190_RHS);
            break;
        }
    }

    /// <summary>
    /// Neither trigger depends on the delivery number; the controller's transitions decide when
    /// each one plays.
    /// </summary>
    public void playIncomingCutscene()
    {
        anim.SetTrigger(hashIncoming);
    }

    public void playIdle()
    {
        anim.SetTrigger(hashIdle);
    }

}
