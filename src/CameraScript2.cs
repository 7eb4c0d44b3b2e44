/*
 * Drives the main camera through a delivery and what follows it, using DOTween. startIdle picks
 * start and end poses from whether the delivery is spin and over the wicket. It then calls
 * camera1, which snaps the camera to the start pose, tweens it to the end pose and chains camera2
 * when that finishes. After a shot, camera3 may pull the camera back, and 0.4 s later LateUpdate
 * starts turning this object toward ball3. Tweens are grouped by string ids so a later phase can
 * kill an earlier one, while other methods snap to fixed poses or play out and century cutscenes.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

public class CameraScript2 : MonoBehaviour
{
	private float currentLerpTime;
	private Vector3 endPos2;
	public Vector3 camera3Pos;
	public Vector3 camera3EndAngle;
	public Transform ball3;
	/// <summary>
	/// Set by firstBall, camera1, camera2 and camera3, though not every one sets all three; pause,
	/// resume and checkPause act on whatever these hold.
	/// </summary>
	public Tweener transformTween;
	public Tweener rotationTween;
	public Tweener fovTween;
	/// <summary>
	/// While true, LateUpdate skips both look-at behaviours, and checkPause keeps newly created
	/// camera1 tweens paused.
	/// </summary>
	public bool pauseFlag;
	public bool gameStartLookAt;
	public bool spinBowler;
	public bool afterShotLookAt;
	/// <summary>
	/// Slerp rate in LateUpdate: each frame covers Time.deltaTime * damping of the remaining turn,
	/// e.g. damping 5 at 60 fps closes about 8% per frame.
	/// </summary>
	public float damping;
	public float speed;
	/// <summary>
	/// camera1 overwrites this on every call, so an inspector value has no effect; time2 and time3
	/// are used as set on the component.
	/// </summary>
	public float time1;
	public float time2;
	public float time3;
	public float lerpTime = 4f;
	public float cameraCenterTime = 2.5f;
	/// <summary>
	/// These defaults only last until startIdle overwrites them; firstBall flies to whatever
	/// startPos holds when it is called.
	/// </summary>
	public Vector3 startPos = new Vector3(0.04f, 0.47f, -5.14f);
	private Vector3 endPos = new Vector3(0f, 0.25f, -1f);
	public Vector3 startAngle = new Vector3(-0.31f, 0f, 0f);
	private Vector3 endAngle = new Vector3(8.74f, 0f, 0f);
	/// <summary>
	/// startIdle never changes this, so every delivery starts from the same field of view.
	/// </summary>
	public float startPOV = 30f;
	private float endPOV = 20f;
	public float slowerFastBowlerTime1 = 1.86f;
	private int negative = 1;
	public Vector3 cameraPos3;
	public Vector3 offset;
	public float invokeDelay;
	public float fov3;
	public ArcadeGameManager arcadeGameManager;
	
	private Vector3 century_Pos_Back = new Vector3 (0.2f, 0.15f, -1.5f);
	private Vector3 century_Pos_Front = new Vector3 (-0.2f, 0.15f, -0.5f);
	private Vector3 century_Rot = new Vector3 (-8f, 40f, 0f);
	private float century_FOV = 60f;
	public float century_duration;
	public PathType century_Path;
	public PathMode century_PathMode;
	public int century_Resolution;
	private Vector3[] century_PathPositions_Back = {
		new Vector3 (0.6f, 0.15f, -1.3f),
		new Vector3 (0.8f, 0.15f, -0.5f)
	};
	private Vector3[] century_PathPositions_Front = {
		new Vector3 (-0.6f, 0.15f, -1f),
		new Vector3 (-0.8f, 0.15f, -1.5f)
	};

	private Sequence outCameraSequence;
	private Tweener outCameraRotate;
	public Vector3 century_LookAtPos;
	public float outCutsceneDuration = 3.8f;
	public Vector3[] outCutscenePositions = new Vector3[] {
		new Vector3(-1f,0.3f,7.4f),
		new Vector3(-0.3f,0.3f,5.4f),
		new Vector3(-0.3f,1f,5.4f)
	};
	public Transform outCutsceneLookAtPos;

	void Start(){
		// An x of 390 reaches the same orientation as 30; auto-kill off keeps this endless yoyo
		// tween reusable.
		outCameraRotate = Camera.main.transform.DORotate (new Vector3 (390f, 12f, 0f), 3f, RotateMode.Fast).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).SetAutoKill(false).Pause();
		// Auto-kill off keeps the finished sequence alive, so outCameraAnimationStart can Restart
		// it any number of times.
		outCameraSequence = DOTween.Sequence().SetAutoKill(false).Pause();
		// The steps run one after another, 3.1 s in all: move over 1 s, turn over 1 s, widen to 80
		// degrees over 1.1 s.
		outCameraSequence.Append(Camera.main.transform.DOMove (new Vector3 (0.4f, 7.4f, -9f), 1f).SetEase (Ease.OutSine));
		outCameraSequence.Append(Camera.main.transform.DORotate (new Vector3 (390f, 12f, 0f), 1f, RotateMode.Fast).SetEase(Ease.Linear));
		outCameraSequence.Append(Camera.main.DOFieldOfView (80f, 1.1f).OnComplete (() => {}));
	}

	void LateUpdate (){
		if (afterShotLookAt && !pauseFlag) {
			// Turns this component's transform, not Camera.main, and blends rather than snaps so
			// the view eases onto the ball.
			var quaternionCamera = Quaternion.LookRotation (ball3.position - transform.position);
			transform.rotation = Quaternion.Slerp (transform.rotation, quaternionCamera, Time.deltaTime * damping);
		}

		if (gameStartLookAt && !pauseFlag) {
			// Keeps the camera aimed at the origin every frame while firstBall's tween moves it.
			Camera.main.transform.LookAt (new Vector3 (0f, 0f, 0f));
		}
	}

	public void startIdle (int deliveryNumber, float deliverySpeed, bool spinBowler, int myBallsFaced){
		this.spinBowler = spinBowler;
		afterShotLookAt = false;
		// Over-the-wicket poses sit on the negative x side; yaws such as 355 equal -5 degrees, so
		// non-OTW views turn the other way.
		if (FullGameManager.instance.deliveryStruct [deliveryNumber].isOTW) {
			if (FullGameManager.instance.deliveryStruct [deliveryNumber].isSpin) {
				startPos = new Vector3(-0.15f, 0.35f,-3.7f);
				startAngle =new Vector3(9f, 4.4f,0f);
				negative = -1;
				endPos = new Vector3(-0.08f, 0.38f, -2.8f);
				endAngle = new Vector3(10.55f, 0f, 0f);
				endPos2 = new Vector3(0f, 0.33f,-1.5f);
				endPOV = 22f;
			} else {
				// new slower view
				startPos = new Vector3(-0.1f, 0.50f,-4.8f);
				startAngle =new Vector3(15.35f, 2.5f,0f);
				negative = -1;
				endPos = new Vector3(-0.14f, 0.50f, -3.1f);
				endAngle = new Vector3(10.55f, 2f, 0f);
				endPos2 = new Vector3(-0.05f, 0.33f,-1.6f);
				endPOV = 22f;
			}
		} else {
				if (FullGameManager.instance.deliveryStruct [deliveryNumber].isSpin) {
				// spin view
				startPos = new Vector3 (0.15f, 0.35f, -3.7f);
				startAngle = new Vector3 (9f, 355f, 0f);
				negative = 1;
				endPos = new Vector3 (0.08f, 0.38f, -2.8f);
				endAngle = new Vector3 (12f, 359f, 0f);
				endPos2 = new Vector3 (0f, 0.33f, -1.5f);
				endPOV = 22f;
			} else {
				// new slower view
				startPos = new Vector3 (0.1f, 0.50f, -4.8f);
				startAngle = new Vector3 (15f, 357.5f, 0f);
				negative = 1;
				endPos = new Vector3 (0.14f, 0.50f, -3.1f);
				endAngle = new Vector3 (10.55f, 358f, 0f);
				endPos2 = new Vector3 (0.05f, 0.33f, -1.6f);
				endPOV = 22f;
			}
		}
		camera1 ();
	}

	public void firstBall (){
		// Euler 372 and 376 equal 12 and 16 degrees; the 5 degree FOV starts the fly-in very
		// narrow.
		Camera.main.transform.position = new Vector3 (-7f, 2f, -5f);
		Camera.main.transform.eulerAngles = new Vector3 (372f, 376f, 0f);
		Camera.main.fieldOfView = 5f;
		gameStartLookAt = true;
		transformTween = Camera.main.transform.DOMove (startPos, 2.85f).SetEase (Ease.Linear).SetId ("firstCameraTween").Pause ();
		// The FOV tween is the longer one (3 s against 2.85 s), so its completion hands control
		// back only after the camera has arrived.
		fovTween = Camera.main.DOFieldOfView (startPOV, 3f).SetEase (Ease.Linear).SetId ("firstCameraTween").OnComplete(SuperGameManager.instance.resumeFirstBallPause).Pause();
		DOTween.Play ("firstCameraTween");
	}

	public void camera1 (){
		// Non-spin deliveries get the slower 1.86 s approach in rewards mode up to three completed
		// overs, or in career levels up to 5; everything else takes 1.6 s.
		if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.REWARDS_MODE && FullGameManager.instance.oversCompleted <= 3 && !spinBowler) {
			time1 = slowerFastBowlerTime1;
		} else if (SuperGameManager.instance.currentGame == SuperGameManager.GameModes.CAREER_MODE && FullGameManager.instance.gameLevel.levelNumber <= 5 && !spinBowler) {
			time1 = slowerFastBowlerTime1;
		} else {
			time1 = 1.6f;
		}

		gameStartLookAt = false;
		// Old phase tweens are killed before the snap so none keeps pulling against the new ones.
		completeTweens ();
		Camera.main.transform.position = startPos;
		Camera.main.transform.eulerAngles = startAngle;
		Camera.main.fieldOfView = startPOV;
		transformTween = Camera.main.transform.DOMove (endPos, time1).SetEase (Ease.Linear).SetId ("cameraTween");
		rotationTween = Camera.main.transform.DORotate (endAngle, time1, RotateMode.Fast).SetEase (Ease.Linear).SetId ("cameraTween");
		// All three share time1 and end together; camera2 hangs off the FOV tween's completion.
		fovTween = Camera.main.DOFieldOfView (endPOV, time1).SetEase (Ease.Linear).OnComplete (camera2).SetId ("cameraTween");
		
		DOTween.Play ("cameraTween");
		// Applied right after Play, so a delivery started while paused begins frozen.
		checkPause ();
	}

	public void camera2 (){
		// Starts from wherever camera1 left the camera; rotation and FOV targets are fixed here,
		// and pauseFlag is not consulted.
		transformTween = Camera.main.transform.DOMove (endPos2, time2).SetEase (Ease.OutSine).SetId("cameraTween2").Pause();
		rotationTween = Camera.main.transform.DORotate (new Vector3(10.55f, 0f, 0f), time2, RotateMode.Fast).SetEase (Ease.Linear).SetId("cameraTween2").Pause();
		fovTween = Camera.main.DOFieldOfView (22f, time2).SetEase (Ease.Linear).SetId("cameraTween2").Pause();
		DOTween.Play ("cameraTween2");
	}


	public void camera3 (){
		// Only these outcomes pull the camera back; for any other outcome the running tweens
		// continue.
		if (StaticStates.myShotTime == StaticStates.ShotTime.SIX || StaticStates.myShotTime == StaticStates.ShotTime.FOUR
			|| StaticStates.myShotTime == StaticStates.ShotTime.THREE || StaticStates.myShotTime == StaticStates.ShotTime.TWO
			|| StaticStates.myShotTime == StaticStates.ShotTime.ONE || StaticStates.myShotTime == StaticStates.ShotTime.SUPER_SHOT) {
			completeTweens ();
			transformTween = Camera.main.transform.DOMove (new Vector3 (0f, 0.6f, -2.5f), time3).SetEase (Ease.InOutSine).SetId ("cameraTween3").Pause();
			fovTween = Camera.main.DOFieldOfView (28f, time3).SetEase (Ease.Linear).SetId ("cameraTween3").Pause();
			DOTween.Play ("cameraTween3");
		}
		// Runs for every outcome; the delay lets the pull-back begin before LateUpdate starts
		// tracking ball3.
		Invoke ("invokeLookAt", 0.4f);
	}

	void completeTweens() {
		// With false, the tweens stop where they stand instead of jumping to their end values.
		DOTween.Kill ("cameraTween", false);
		DOTween.Kill ("cameraTween2", false);
	}

	void invokeLookAt(){
		afterShotLookAt = true;
	}

	/// <summary>
	/// Stops look-at and every phase tween, then sets the whole pose in one frame.
	/// </summary>
	public void cameraSnapTo (Vector3 finalPos, Vector3 finalRotation, float finalFOV){
		afterShotLookAt = false;
		// Killed where it stands, so a later camera3 does not play it again beside its new tweens.
		DOTween.Kill ("cameraTween3", false);
		completeTweens ();
		Camera.main.transform.position = finalPos;
		Camera.main.transform.eulerAngles = finalRotation;
		Camera.main.fieldOfView = finalFOV;
	}

	public void outCameraAnimationStart(){
		// Clearing look-at and killing phase tweens keeps them from fighting the sequence.
		afterShotLookAt = false;
		completeTweens ();
		outCameraSequence.Restart (true);
	}

	public void outCameraAnimationStop(){
		// Both stay alive, so a later Restart plays the sequence again from its start.
		outCameraSequence.Pause ();
		outCameraRotate.Pause ();
	}

	public void test (){
		Debug.Break ();
	}

	public void centuryAnimation_Front(){
		centuryAnimation (true);
	}
	
	public void centuryAnimation_Back(){
		centuryAnimation (false);
	}
	
	/// <summary>
	/// Snaps without tweening; both sides share the same rotation and 60 degree FOV.
	/// </summary>
	public void centuryAnimation(bool front){
		Camera.main.transform.position = front ? century_Pos_Front : century_Pos_Back;
		Camera.main.transform.eulerAngles = century_Rot;
		Camera.main.fieldOfView = century_FOV;
	}

	public void playerOutAnimation(){
		// The camera moves along a CatmullRom curve at resolution 10 and re-aims at the target on
		// every update; the cutsceneCam id is not killed by completeTweens.
		Camera.main.transform.DOPath (outCutscenePositions, outCutsceneDuration, DG.Tweening.PathType.CatmullRom, PathMode.Full3D, 10, Color.red).SetId("cutsceneCam").OnUpdate(delegate {
			Camera.main.transform.LookAt (outCutsceneLookAtPos);
		});
	}

	public void checkPause(){
		// Forces each tween to match the flag, unlike pause and resume.
		if (pauseFlag) {
			transformTween.Pause ();
			rotationTween.Pause ();
			fovTween.Pause ();
		} else {
			transformTween.Play ();
			rotationTween.Play ();
			fovTween.Play ();
		}
	}
	public void pause (){
		pauseFlag = true;
		// TogglePause flips state instead of setting it, so pause assumes the tweens are playing
		// and resume assumes they are paused.
		transformTween.TogglePause();
		rotationTween.TogglePause();
		fovTween.TogglePause();
	}

	public void resume (){
		pauseFlag = false;
		transformTween.TogglePause();
		rotationTween.TogglePause();
		fovTween.TogglePause();
	}
}
